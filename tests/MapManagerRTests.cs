/*
 * Checks with xUnit the manager's five starting maps and its one-based current map. It also covers
 * unlocking, prefabs assigned by position, the ten-level zombie-mode cycle, and placing then
 * clearing map objects in the scene. Each test builds its own manager.
 */
using System;
using UnityEngine;
using Xunit;

public class MapManagerRTests
{
    [Fact]
    public void NewManagerHoldsTheFiveMaps()
    {
        MapManagerR manager = new MapManagerR();
        string[] names = { "Desert Palace", "Starry Night", "Waste Factory", "WorkShop", "map5" };
        int[] prices = { 20000, 20000, 20000, 21000, 22000 };
        string[] sprites = { "map1", "map2", "map3", "map4", "map3t" };
        Assert.Equal(5, manager.maps.Count);
        for (int i = 0; i < 5; i++)
        {
            MapR map = manager.GetMapByIndex(i);
            Assert.Equal(names[i], map.name);
            Assert.Equal(i, map.index);
            Assert.Equal(prices[i], map.price);
            Assert.Equal(sprites[i], map.spriteName);
            Assert.Equal(i < 4, map.active);
        }
        Assert.Equal(1, manager.GetCurMapIndex());
        // Assert.Same checks reference identity, so these two maps must hold the very same array,
        // not equal copies.
        Assert.Same(manager.GetMapByIndex(1).posPlayerAtUp, manager.GetMapByIndex(4).posPlayerAtUp);
    }

    [Fact]
    public void CurrentMapIsOneBased()
    {
        MapManagerR manager = new MapManagerR();
        // SetCurMapIndex takes a one-based number: 4 selects the map at list position 3.
        manager.SetCurMapIndex(4);
        Assert.Equal(4, manager.GetCurMapIndex());
        Assert.Same(manager.GetMapByIndex(3), manager.GetCurMap());
        manager.SetCurMapIndex(0);
        // Index 0 would mean list position -1, so GetCurMap is expected to throw.
        Assert.Throws<ArgumentOutOfRangeException>(() => manager.GetCurMap());
    }

    [Fact]
    public void UnlockingMaps()
    {
        MapManagerR manager = new MapManagerR();
        MapR map5 = manager.GetMapByIndex(4);
        manager.SetCurUnlockMap(map5);
        Assert.Same(map5, manager.curUnlockMap);
        manager.UnlockAllMaps();
        Assert.True(map5.active);
    }

    [Fact]
    public void PrefabsGoToMapsByPosition()
    {
        MapManagerR manager = new MapManagerR();
        GameObject[] prefabs = { new GameObject("a"), new GameObject("b") };
        manager.setMapsRref(prefabs);
        // Prefabs are matched to maps by array position; maps past the array's end keep a null
        // pref.
        Assert.Same(prefabs[1], manager.GetMapByIndex(1).pref);
        Assert.Null(manager.GetMapByIndex(2).pref);
        // Six prefabs for five maps run past the map list, so the call is expected to throw.
        Assert.Throws<ArgumentOutOfRangeException>(() => manager.setMapsRref(new GameObject[6]));
    }

    [Fact]
    public void ZombieModeLevelsCycleEveryTen()
    {
        MapManagerR manager = new MapManagerR();
        // Level 1 gives map 10 and level 2 gives 11, while level 11 gives 10 again, so the map
        // repeats every ten levels.
        Assert.Equal(10, manager.getZombieModeMap(1));
        Assert.Equal(11, manager.getZombieModeMap(2));
        Assert.Equal(10, manager.getZombieModeMap(11));
        // Level 0 falls before the cycle's start and is expected to throw.
        Assert.Throws<IndexOutOfRangeException>(() => manager.getZombieModeMap(0));
    }

    [Fact]
    public void CreateMapPlacesTheCurrentPrefabAndClearAllMapsRemovesIt()
    {
        MapManagerR manager = new MapManagerR();
        GameObject[] prefabs = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            prefabs[i] = new GameObject("prefab" + i);
            prefabs[i].tag = "MAP";
        }
        manager.setMapsRref(prefabs);
        manager.SetCurMapIndex(3);
        manager.CreateMap();
        // A GameObject built with new is not added to the scene list, so only the clone placed by
        // CreateMap is found.
        GameObject[] placed = GameObject.FindGameObjectsWithTag("MAP");
        Assert.Single(placed);
        // One-based index 3 selects the third map, whose prefab is named prefab2.
        Assert.Equal("prefab2", placed[0].name);
        // Instantiate adds an untagged clone to the scene; ClearAllMaps must leave it and remove
        // only MAP-tagged objects.
        GameObject other = GameObject.Instantiate(new GameObject("other"));
        manager.ClearAllMaps();
        Assert.Empty(GameObject.FindGameObjectsWithTag("MAP"));
        Assert.Contains(other, GameObject.FindGameObjectsWithTag("Untagged"));
    }
}
