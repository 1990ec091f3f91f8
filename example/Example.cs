/*
 * Builds one GameObject per map, tagged MAP and named after the map's sprite, and hands them to
 * the manager. It then places the chosen map and prints its details and the MAP objects in the
 * scene. Last it prints the fifth map after unlocking, a zombie-mode map number and the MAP count
 * after clearing.
 */
#:project ../src/MapManager.csproj
using UnityEngine;

MapManagerR manager = new MapManagerR();
GameObject[] prefabs = new GameObject[manager.maps.Count];
for (int i = 0; i < prefabs.Length; i++)
{
    prefabs[i] = new GameObject(manager.GetMapByIndex(i).spriteName);
    prefabs[i].tag = "MAP";
}
manager.setMapsRref(prefabs);
// The first argument is a one-based map number, so the default 1 selects the first map; a
// non-numeric argument makes int.Parse throw.
int mapIndex = args.Length > 0 ? int.Parse(args[0]) : 1;
int level = args.Length > 1 ? int.Parse(args[1]) : 1;

manager.SetCurMapIndex(mapIndex);
manager.CreateMap();
MapR map = manager.GetCurMap();
Console.WriteLine("map " + mapIndex + ": " + map.name + ", price " + map.price + ", unlocked: " + map.active);
foreach (GameObject obj in GameObject.FindGameObjectsWithTag("MAP"))
{
    Console.WriteLine("in the scene: " + obj.name);
}
manager.UnlockAllMaps();
// GetMapByIndex is zero-based, so 4 is the fifth map, which starts locked.
MapR map5 = manager.GetMapByIndex(4);
Console.WriteLine("after UnlockAllMaps: " + map5.name + ", unlocked: " + map5.active);
Console.WriteLine("zombie-mode level " + level + ": map " + manager.getZombieModeMap(level));
manager.ClearAllMaps();
Console.WriteLine("MAP objects left: " + GameObject.FindGameObjectsWithTag("MAP").Length);
