using System.Reflection;
using BepInEx.Bootstrap;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;

/// <summary>
/// What the game and BepInEx do at a game start, and what the Valharvest and Supply Crates add-ons
/// register when they are installed.
/// </summary>
public static class Host
{
    public static readonly string[] ValharvestItems = { "garlic", "pumpkin", "tomato", "potato" };
    public static readonly string[] ValharvestVegetables =
    {
        "Pickable_Pepper", "Pickable_Bell_Pepper", "Pickable_garlic_wild", "Pickable_Cucumber_wild", "Pickable_Rice_wild",
        "Pickable_Sugar_Cane_wild", "Pickable_Potato", "Pickable_Broccoli", "Pickable_Tomato", "Pickable_Cabbage",
        "Pickable_Pumpkin", "Pickable_Watermelon", "Pickable_Corn"
    };
    public static readonly string[] SupplyCratesItems = { "Cabbage_SC", "Corn_SC", "Cucumber_SC", "Watermelon_SC", "Potato_SC", "Pumpkin_SC", "Tomato_SC" };

    /// <summary>The game's stock clutter that the plug-in's biome clutter replaces.</summary>
    public static readonly (string Name, Heightmap.Biome Biome)[] StockClutter =
    {
        ("grass green", Heightmap.Biome.Meadows), ("grass green short", Heightmap.Biome.Meadows),
        ("meadows shrubs", Heightmap.Biome.Meadows), ("meadows ormbunke", Heightmap.Biome.Meadows),
        ("forest shrubs large", Heightmap.Biome.BlackForest), ("forest groundcover short brown", Heightmap.Biome.BlackForest),
        ("forest groundcover", Heightmap.Biome.BlackForest), ("deepforest ormbunke", Heightmap.Biome.BlackForest),
        ("swampgrass", Heightmap.Biome.Swamp), ("Marsh ormbunke", Heightmap.Biome.Swamp),
        ("heath grass", Heightmap.Biome.Plains), ("heath grass green", Heightmap.Biome.Plains)
    };
    public static readonly (string Name, Heightmap.Biome Biome)[] StockVegetation =
    {
        ("Beech1", Heightmap.Biome.Meadows), ("FirTree", Heightmap.Biome.BlackForest), ("SwampTree1", Heightmap.Biome.Swamp)
    };

    /// <summary>The add-ons' item prefabs, and Valharvest's wild vegetables, as those add-ons register them.</summary>
    public static void InstallAddOns(bool valharvest, bool supplyCrates)
    {
        if (valharvest)
        {
            foreach (string name in ValharvestItems)
                PrefabManager.Instance.AddPrefab(new CustomPrefab(new GameObject(name), true));
            foreach (string name in ValharvestVegetables)
                ZoneManager.Instance.AddCustomVegetation(new CustomVegetation(new GameObject(name), true, new VegetationConfig { Biome = Heightmap.Biome.Meadows }));
        }
        if (supplyCrates)
        {
            foreach (string name in SupplyCratesItems)
                PrefabManager.Instance.AddPrefab(new CustomPrefab(new GameObject(name), true));
        }
    }

    /// <summary>
    /// BepInEx starts the plug-ins, then the game makes its clutter list and sets up its locations
    /// and vegetation, each at its own point.
    /// </summary>
    public static void StartGame(Assembly plugins)
    {
        Chainloader.Start(plugins);

        var clutterSystem = new ClutterSystem();
        foreach (var (name, biome) in StockClutter)
            clutterSystem.m_clutter.Add(new ClutterSystem.Clutter { m_name = name, m_biome = biome });
        clutterSystem.Awake();

        var zoneSystem = new ZoneSystem();
        foreach (var (name, biome) in StockVegetation)
            zoneSystem.m_vegetation.Add(new ZoneSystem.ZoneVegetation { m_name = name, m_biome = biome });
        zoneSystem.Awake();
        zoneSystem.SetupLocations();
    }
}
