/*
 * Builds a fixed list of five MapR entries at construction and keeps a one-based current-map index
 * into it, with helpers that spawn or destroy map objects in the scene. InitMaps runs in the
 * constructor and ends by setting the current index to 1, replacing the field's initial 3. Prefabs
 * are attached afterwards through setMapsRref, and CreateMap relies on the prefab stored there for
 * the current map. Zombie-mode levels become map numbers through the mapMaping table.
 */
using UnityEngine;
using System.Collections;

public class MapManagerR  {
  
    private GameResR gameRes;
    public MapR curUnlockMap;
    public ArrayList maps = new ArrayList();


	// Use this for initialization
    public MapManagerR()
    {
        InitMaps();
    }

    private int curMapIndexValue = 3;
    public int curMapIndex
    {
        get { return curMapIndexValue; }
        set { curMapIndexValue = value; }
    }
    
    public void SetCurMapIndex(int cmi)
    {
        curMapIndex = cmi;
    }

    public int GetCurMapIndex()
    {
        return curMapIndex;
    }

    public MapR GetCurMap()
    {
      // The current index is one-based: after InitMaps it is 1, which reads maps[0], "Desert
      // Palace", and a value of 0 throws. GetMapByIndex below is zero-based instead.
      return (MapR) maps[curMapIndex - 1];
    }

    public MapR GetMapByIndex(int index)
    {
        return (MapR) maps[index];
    }

    public bool[] posPlayerAtUpMap1 = new bool[20];
    public bool[] posPlayerAtUpMap2 = new bool[20];

    public bool[] posPlayerAtUpMap3 = new bool[20];
    /// <summary>
    /// Only this fourth array has preset flags; the other three hold 20 false entries each.
    /// </summary>
    public bool[] posPlayerAtUpMap4 = new bool[] { true, false, false, false, false, false, false, true, false, false, false, false, false, true, true, true, true, true, true, true };
    
    public int[] mapMaping = { 9, 10, 7, 8, 5, 6, 11, 12, 13, 14 };

    public void InitMaps()
    {
        MapR map = new MapR();
        map.setName("Desert Palace");
        map.setIndex(0);
        map.setPrice(20000);
        map.setSpriteName("map1");
        map.playerPosCount = 9;
        map.setActive(true);
        map.posPlayerAtUp = posPlayerAtUpMap1;
        
        map.initMap();
        
        maps.Add(map);
       
       
        map = new MapR();
        map.setName("Starry Night");
        map.setIndex(1);
        map.setPrice(20000);
        map.setSpriteName("map2");
        map.playerPosCount = 9;
        map.setActive(true);
        map.posPlayerAtUp = posPlayerAtUpMap2;

        map.initMap();

        maps.Add(map);
        
        
        map = new MapR();
        map.setName("Waste Factory");
        map.setIndex(2);
        map.setPrice(20000);
        map.setSpriteName("map3");
        map.playerPosCount = 4;
        map.setActive(true);
        map.posPlayerAtUp = posPlayerAtUpMap3;

        map.initMap();

        maps.Add(map);

        map = new MapR();
        map.setName("WorkShop");
        map.setIndex(3);
        map.setPrice(21000);
        map.setSpriteName("map4");
        map.playerPosCount = 9;
        map.setActive(true);
        map.posPlayerAtUp = posPlayerAtUpMap4;
        map.initMap();

        maps.Add(map);

        // The fifth map is given the same array as the second map and gets no playerPosCount or
        // setActive call here.
        map = new MapR();
        map.setName("map5");
        map.setIndex(4);
        map.setPrice(22000);
        map.setSpriteName("map3t");
        map.posPlayerAtUp = posPlayerAtUpMap2;
        map.initMap();
        maps.Add(map);

        
        curMapIndex = 1;
    }
   
    public void CreateMap()
    {
        GameObject.Instantiate(GetCurMap().pref);
    }

    public void ClearAllMaps()
    {
        // Only objects tagged "MAP" are removed; Unity carries out Destroy at the end of the
        // current frame.
        GameObject[] mapObjs = GameObject.FindGameObjectsWithTag("MAP");
        foreach (GameObject mapObj in mapObjs)
        {
            GameObject.Destroy(mapObj.gameObject);
        }
    }

    public void SetCurUnlockMap(MapR  map)
    {
        curUnlockMap = map;
    }

    public void UnlockAllMaps()
    {
        for (int i = 0; i < maps.Count; i++)
        {
            ((MapR)maps[i]).setActive(true);
        }
    }


    public void setMapsRref(GameObject[] mapsO)
    {
        // Prefabs pair with maps by position: more than five throws, and fewer leave the remaining
        // maps unchanged.
        for (int i = 0; i < mapsO.Length; i++)
        {
            ((MapR)maps[i]).setPref(mapsO[i]);
        }
    }
	

    /// <summary>
    /// The result is one more than the table entry, so level 3 reads index 2, giving 7 + 1 = 8.
    /// </summary>
    public int getZombieModeMap(int level)
    {
        // Levels cycle every 10: level 1 and level 11 both give 9 + 1 = 10. Level 0 or below gives
        // a negative index and throws.
        return mapMaping[(level - 1) % mapMaping.Length]+1;
    }

}
