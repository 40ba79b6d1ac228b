/*
 * Each test runs one whole game start inside GameStart.Run and Game.Start, then checks what the
 * plug-in left behind. The checks cover the loader's plug-in list, Harmony's patch records, the
 * settings file, Jotunn's item and prefab registries, the game's clutter and vegetation lists,
 * pickable drops and the localization table. Settings are given either as text in the settings
 * file's ini form passed to Game.Start, or, in one test, by editing the written file between two
 * starts. The add-on tests pass valharvest or supplyCrates so that Host registers those add-ons'
 * items and vegetation first.
 */
using System;
using System.IO;
using System.Linq;
using BepInEx.Bootstrap;
using HarmonyLib;
using Jotunn.Managers;
using Xunit;
using static Heightmap;

/// <summary>One short test for each thing the plug-in does, each a game start as the loader and the game
/// make it.</summary>
public class FeatureTests
{
    [Fact]
    public void Start_CreatesThePluginAndAppliesItsPatchesUnderItsGuid() => GameStart.Run(() =>
    {
        Game.Start();

        var plugin = Chainloader.PluginInfos[Game.Guid];
        Assert.Equal("biomeFloraBundle", plugin.Instance.GetType().Name);
        Assert.Equal(new Version(0, 2, 2), plugin.Metadata.Version);
        var setupLanguage = typeof(Localization).GetMethod(nameof(Localization.SetupLanguage));
        // Harmony records every id that patches a method, so a one-element Owners list means only
        // the plug-in, under its GUID, patches SetupLanguage; Jotunn's id is not there because
        // ZoneManager patches only ClutterSystem and ZoneSystem.
        Assert.Equal(new[] { Game.Guid }, Harmony.GetPatchInfo(setupLanguage).Owners);
    });

    [Fact]
    public void Settings_FileHoldsEveryBindingAndAnEditedValueIsReadAtTheNextStart()
    {
        string dir = Game.NewConfigDir();
        string file = Path.Combine(dir, Game.Guid + ".cfg");
        GameStart.Run(() => Game.Start(configDir: dir));

        string text = File.ReadAllText(file);
        // ConfigFile.Save groups entries by section and writes each header once, so 88 header
        // lines means 88 distinct sections were bound.
        Assert.Equal(88, text.Split('\n').Count(line => line.StartsWith("[")));
        // This is the exact layout Save writes for one entry: header, blank line, description
        // after ##, the type and default comments, the key line, then a blank line.
        Assert.Contains("[Coast Clutter]\n\n## Adds Clutter to coastal waters\n# Setting type: Boolean\n# Default value: true\nEnable = true\n", text);
        Assert.Contains("[Mistlands Clutter - Dracaena]\n\n## Amount to spawn per Zone\n# Setting type: Int32\n# Default value: 25\nAmount = 25\n", text);
        // The first replacement sets every entry whose default and value are both 25 to 7, not
        // only Dracaena's; the second switches shore clutter off. CalamusA_NB below keeps 10
        // because its default is not 25, so neither replacement touched it.
        File.WriteAllText(file, text
            .Replace("# Default value: 25\nAmount = 25", "# Default value: 25\nAmount = 7")
            .Replace("[Shore Clutter]\n\n## Enables extra cosmetic shore clutter for most biomes.\n# Setting type: Boolean\n# Default value: true\nEnable = true",
                     "[Shore Clutter]\n\n## Enables extra cosmetic shore clutter for most biomes.\n# Setting type: Boolean\n# Default value: true\nEnable = false"));

        GameStart.Run(() =>
        {
            Game.Start(configDir: dir);

            Assert.Equal(7, Game.Clutter("Dracaena_NB").m_amount);
            Assert.Equal(10, Game.Clutter("CalamusA_NB").m_amount);
            // With Shore Clutter switched off, SmallStonesA_NB is missing from the game's list,
            // not present and disabled.
            Assert.Null(Game.Clutter("SmallStonesA_NB"));
        });
        // The edited 7 survives the second start: the ConfigFile constructor reads it, Bind takes
        // it over the default 25, and each Save writes the bound Value back.
        Assert.Contains("Amount = 7", File.ReadAllText(file));
    }

    [Fact]
    public void Bundle_RegistersTheItemsSeedsPickablesAndPrefabs() => GameStart.Run(() =>
    {
        Game.Start();

        string[] vegetables = { "Beetroot", "Cabbage", "Corn", "Cucumber", "Garlic", "Potato", "Pumpkin", "Radish", "Sunflower", "Tomato", "Watermelon", "Wheat" };
        // Assert.Equal compares sequences in order, so the items must be registered as item then
        // seed for each vegetable, in this alphabetical order.
        Assert.Equal(vegetables.SelectMany(v => new[] { $"Item_{v}_NB", $"Seed_{v}_NB" }), ItemManager.Instance.Items.Select(i => i.ItemPrefab.name));
        var prefabs = PrefabManager.Instance.Prefabs.Keys.ToList();
        // Prefabs is keyed by name, so 46 counts distinct names; a repeated name keeps its first
        // prefab.
        Assert.Equal(46, prefabs.Count);
        Assert.All(vegetables, v => Assert.Contains($"Pickable_{v}_NB", prefabs));
        // Assert.Subset takes the superset first, so this checks that the six log, stump and
        // area-effect prefabs are all among the registered names.
        Assert.Subset(prefabs.ToHashSet(), new[] { "HardwoodLog_NB", "HardwoodLogHalf_NB", "HardWoodStump_NB", "Lava_AoE_NB", "Nettle_AoE_NB", "Gympie_AoE_NB" }.ToHashSet());
        Assert.Equal(28, prefabs.Count(p => p.EndsWith("_Frac_NB")));
    });

    [Fact]
    public void ExtraClutter_ReachesTheGameListWithAmountsFromTheSettings() => GameStart.Run(() =>
    {
        // The two Enable lines switch on the groups that WinterGrass_NB and RedFernA_NB are
        // checked from below, and the two Amount lines come back as 9 and 4.
        Game.Start("[Deep North Ground Clutter]\nEnable = true\n[Ash Lands Ground Clutter]\nEnable = true\n" +
                   "[Coast Clutter - Coral A]\nAmount = 9\n[Additional Flower Clutter - Flower Plains D]\nAmount = 4\n");

        // Five flags are combined here: Meadows 1 + Swamp 2 + BlackForest 8 + Plains 16 +
        // Mistlands 512 = 539.
        Assert.Equal(Biome.Meadows | Biome.BlackForest | Biome.Swamp | Biome.Plains | Biome.Mistlands, Game.Clutter("SmallStonesA_NB").m_biome);
        Assert.NotNull(Game.Clutter("MediumStonesA_NB"));
        Assert.Equal(9, Game.Clutter("CoralA_NB").m_amount);
        // SeaweedB_NB keeps 50 while CoralA_NB took 9, so each clutter has its own Amount.
        Assert.Equal(50, Game.Clutter("SeaweedB_NB").m_amount);
        Assert.Equal(4, Game.Clutter("SunflowerB_NB").m_amount);
        Assert.Equal(Biome.Swamp | Biome.Mistlands, Game.Clutter("WeedA_NB").m_biome);
        Assert.Equal(150, Game.Clutter("GrassA_NB").m_amount);
        Assert.Equal(Biome.DeepNorth, Game.Clutter("WinterGrass_NB").m_biome);
        Assert.Equal(Biome.AshLands, Game.Clutter("RedFernA_NB").m_biome);
        Assert.True(Game.Clutter("RedPlantA_NB").m_enabled);
    });

    [Fact]
    public void BiomeClutter_IsAddedAndTheStockClutterSwitchedOff() => GameStart.Run(() =>
    {
        Game.Start();

        // Each stock entry Host put in the game's list before Awake is disabled, yet it stays in
        // the list.
        Assert.All(Host.StockClutter, stock => Assert.False(Game.Clutter(stock.Name).m_enabled));
        Assert.Equal(350, Game.Clutter("GrassShort_NB").m_amount);
        Assert.Equal(175, Game.Clutter("ForestGroundPlantB_NB").m_amount);
        Assert.Equal(Biome.Swamp, Game.Clutter("SwampPlantD_NB").m_biome);
        Assert.Equal(Biome.Plains, Game.Clutter("PlainsGrassA_NB").m_biome);
    });

    [Fact]
    public void Vegetation_ReachesTheGameVegetationList() => GameStart.Run(() =>
    {
        Game.Start("[Deep North Vegetation]\nEnable = true\n[Ash Lands Vegetation]\nEnable = true\n");

        Assert.All(new[] { "Nettles_NB", "Gympie_NB", "PoisonIvy_NB" }, name => Assert.Equal(
            Biome.Meadows | Biome.BlackForest | Biome.Swamp | Biome.Plains | Biome.Mistlands, Game.Vegetation(name).m_biome));
        Assert.Equal(Biome.Mistlands, Game.Vegetation("WillowTreeA_NB").m_biome);
        Assert.Equal(-0.1f, Game.Vegetation("MossRockA_NB").m_groundOffset);
        Assert.Equal(Biome.DeepNorth, Game.Vegetation("StaticPineTreeB_NB").m_biome);
        Assert.Equal(Biome.AshLands, Game.Vegetation("LavaCliffE_NB").m_biome);
        // Stock vegetation stays enabled, unlike the stock clutter in the test above.
        Assert.True(Game.Vegetation("Beech1").m_enable);
    });

    [Fact]
    public void WildVegetables_GrowInTheirBiomes() => GameStart.Run(() =>
    {
        Game.Start();

        var biomes = new[] { "Beetroot", "Cabbage", "Corn", "Cucumber", "Garlic", "Potato", "Pumpkin", "Radish", "Sunflower", "Tomato", "Watermelon", "Wheat" }
            .ToDictionary(v => v, v => Game.Vegetation($"Plant_{v}_NB").m_biome);
        Assert.Equal(Biome.BlackForest, biomes["Beetroot"]);
        Assert.Equal(Biome.Mistlands, biomes["Cabbage"]);
        Assert.Equal(Biome.Plains, biomes["Corn"]);
        Assert.Equal(Biome.Meadows, biomes["Cucumber"]);
        Assert.Equal(Biome.BlackForest, biomes["Garlic"]);
        Assert.Equal(Biome.Meadows, biomes["Potato"]);
        Assert.Equal(Biome.Swamp, biomes["Pumpkin"]);
        Assert.Equal(Biome.Swamp, biomes["Radish"]);
        Assert.Equal(Biome.Plains, biomes["Sunflower"]);
        Assert.Equal(Biome.Meadows, biomes["Tomato"]);
        Assert.Equal(Biome.Mistlands, biomes["Watermelon"]);
        Assert.Equal(Biome.Plains, biomes["Wheat"]);
        Assert.Equal(64, Game.Vegetation("Plant_Wheat_NB").m_groupRadius);
    });

    [Fact]
    public void ValharvestSwap_PickablesDropTheAddOnsItems() => GameStart.Run(() =>
    {
        // Both the setting and the installed add-on are given. Game.Drop is compared with item
        // names, so the four Valharvest vegetables yield Host.ValharvestItems, while cabbage,
        // which Valharvest lacks, keeps the plug-in's Item_Cabbage_NB.
        Game.Start("[Vegetables - Valharvest]\nEnable = true\n", valharvest: true);

        Assert.Equal(new[] { "garlic", "pumpkin", "tomato", "potato" },
            new[] { "Garlic", "Pumpkin", "Tomato", "Potato" }.Select(v => Game.Drop($"Pickable_{v}_NB")));
        Assert.Equal("Item_Cabbage_NB", Game.Drop("Pickable_Cabbage_NB"));
    });

    [Fact]
    public void SupplyCratesSwap_PickablesDropTheAddOnsItems() => GameStart.Run(() =>
    {
        // Garlic is not among Supply Crates' items, so its pickable still yields the plug-in's own
        // item.
        Game.Start("[Vegetables - Supply Crates]\nEnable = true\n", supplyCrates: true);

        Assert.Equal(new[] { "Cabbage_SC", "Corn_SC", "Cucumber_SC", "Watermelon_SC", "Potato_SC", "Pumpkin_SC", "Tomato_SC" },
            new[] { "Cabbage", "Corn", "Cucumber", "Watermelon", "Potato", "Pumpkin", "Tomato" }.Select(v => Game.Drop($"Pickable_{v}_NB")));
        Assert.Equal("Item_Garlic_NB", Game.Drop("Pickable_Garlic_NB"));
    });

    [Fact]
    public void ValharvestVegetablesOff_OnceLocationsAreAvailable() => GameStart.Run(() =>
    {
        // This section name differs from the swap test's "[Vegetables - Valharvest]". Valharvest's
        // vegetation joins the game's list only in ZoneManager's SetupLocations postfix, which
        // then raises OnVanillaLocationsAvailable, so the thirteen entries can be found there only
        // from that point on.
        Game.Start("[Valharvest - Vegetables]\nEnable = true\n", valharvest: true);

        Assert.All(Host.ValharvestVegetables, name => Assert.False(Game.Vegetation(name).m_enable));
        Assert.True(Game.Vegetation("Plant_Corn_NB").m_enable);
    });

    [Fact]
    public void Localization_AddsTheWordsInTheLanguageTheGameSetsUp() => GameStart.Run(() =>
    {
        Game.Start();

        // The game's SetupLanguage here only clears its table, so the words below are added by the
        // plug-in's patch on that call, for the language given.
        Localization.instance.SetupLanguage("English");

        Assert.Equal("Wild Beet", Localization.instance.Localize("plant_sapling_beetroot_nb"));
        Assert.Equal("Some type of seed", Localization.instance.Localize("item_wheatseeds_desc_nb"));
        Assert.Equal("Cotton Wood", Localization.instance.Localize("prop_hardwoodtree_nb"));
    });
}
