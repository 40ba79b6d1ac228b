/*
 * Tests the plug-in's settings switches, compatibility swaps, handling of absent names, a start
 * without its asset bundle, and language fallback. Each test body runs inside GameStart.Run, so
 * every test starts from freshly loaded assemblies. Game.Start writes the given settings text into
 * a new config folder, installs any add-ons, starts the plug-in and returns the captured console
 * log. The assertions then read the game's clutter and vegetation lists, Jotunn's registries and
 * Localization.
 */
using System.Reflection;
using BepInEx.Bootstrap;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;
using Xunit;

/// <summary>The rules and error paths that the features rest on.</summary>
public class RuleTests
{
    [Fact]
    public void Switches_SetFalseLeaveTheirPartsOut() => GameStart.Run(() =>
    {
        string[] switches =
        {
            "Shore Clutter", "Coast Clutter", "Additional Flower Clutter", "Additional Weed Clutter", "Mistlands Clutter",
            "Vegetation - Misc", "Mistlands Vegetation", "Meadows Clutter", "Black Forest Clutter", "Swamp Clutter", "Plains Clutter", "Vegetables"
        };
        // Each switch becomes one section, e.g. "[Shore Clutter]\nEnable = false\n", and all
        // sections are joined into one settings file.
        Game.Start(string.Concat(System.Array.ConvertAll(switches, s => $"[{s}]\nEnable = false\n")));

        // An unchanged count means no clutter was added, and the next line shows no stock clutter
        // was switched off.
        Assert.Equal(Host.StockClutter.Length, ClutterSystem.instance.m_clutter.Count);
        Assert.All(ClutterSystem.instance.m_clutter, stock => Assert.True(stock.m_enabled));
        Assert.Equal(Host.StockVegetation.Length, ZoneSystem.instance.m_vegetation.Count);
        // The items and pickables are registered even with the vegetables off, for the drop swaps.
        Assert.Equal(24, ItemManager.Instance.Items.Count);
    });

    [Fact]
    public void SupplyCratesPotatoPumpkinTomatoSwap_YieldsToValharvest() => GameStart.Run(() =>
    {
        // Both add-ons are installed and both compatibility sections are on, so the two swaps
        // compete.
        Game.Start("[Vegetables - Valharvest]\nEnable = true\n[Vegetables - Supply Crates]\nEnable = true\n", valharvest: true, supplyCrates: true);

        Assert.Equal("potato", Game.Drop("Pickable_Potato_NB"));
        Assert.Equal("pumpkin", Game.Drop("Pickable_Pumpkin_NB"));
        Assert.Equal("tomato", Game.Drop("Pickable_Tomato_NB"));
        // Cabbage has no Valharvest counterpart, so the Supply Crates item still applies.
        Assert.Equal("Cabbage_SC", Game.Drop("Pickable_Cabbage_NB"));
    });

    [Fact]
    public void AbsentNames_AreLoggedAndTheRestSwitchedOff() => GameStart.Run(() =>
    {
        // Valharvest is not installed, and only one of its wild vegetables is there.
        ZoneManager.Instance.AddCustomVegetation(new CustomVegetation(new GameObject("Pickable_Corn"), true, new VegetationConfig()));
        // The section is on although Valharvest is absent, so the lookups of its names are
        // expected to fail and be logged.
        string log = Game.Start("[Valharvest - Vegetables]\nEnable = true\n");

        Assert.False(Game.Vegetation("Pickable_Corn").m_enable);
        Assert.Contains("[Message:NewBiomeFlora] Pickable_Pepper not found", log);
        Assert.Contains("Pickable_Pumpkin not found", log);

        // The next world the game makes has lost two stock clutter names.
        var grassShort = new ClutterSystem.Clutter { m_name = "grass green short" };
        var heathGreen = new ClutterSystem.Clutter { m_name = "heath grass green" };
        var world = new ClutterSystem { m_clutter = { grassShort, heathGreen } };
        // Awake of a new ClutterSystem runs with the log captured, so the plug-in's handling of
        // the new world's clutter can be checked.
        log = Game.Capture(world.Awake);

        Assert.Contains("green grass not found", log);
        Assert.Contains("heath grass not found", log);
        Assert.False(grassShort.m_enabled);
        Assert.False(heathGreen.m_enabled);
    });

    [Fact]
    public void MissingBundle_LogsAWarningAndTheStartGoesOn() => GameStart.Run(() =>
    {
        // The plug-in variant without the bundle is started.
        string log = Game.Start(plugin: "NewBiomeFlora.NoBundle");

        Assert.Contains("[Warning:NewBiomeFlora] Exception caught while adding Misc prefabs", log);
        // The plug-in stays listed even though its prefabs failed.
        Assert.True(Chainloader.PluginInfos.ContainsKey(Game.Guid));
        Assert.Empty(ItemManager.Instance.Items);
        Assert.Empty(PrefabManager.Instance.Prefabs);
        Assert.Equal(Host.StockClutter.Length, ClutterSystem.instance.m_clutter.Count);
        Assert.False(Game.Clutter("grass green").m_enabled);
        Localization.instance.SetupLanguage("English");
        Assert.Equal("Wild Beet", Localization.instance.Localize("plant_sapling_beetroot_nb"));
    });

    [Fact]
    public void Localization_OtherLanguagesGetGermanAndMissingKeysTheirEnglishText() => GameStart.Run(() =>
    {
        Game.Start();
        System.Type local = Assembly.Load("NewBiomeFlora").GetType("NewBiomeFlora.NBFLocal");
        // Reads a static field of NBFLocal by name, whether public or not.
        object Dictionary(string name) => local.GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);

        Localization.instance.SetupLanguage("French");

        // For French, the active table is the German one itself, not a copy.
        Assert.Same(Dictionary("german"), Dictionary("translation"));
        // These keys resolve to their English text.
        Assert.Equal("Beet", Localization.instance.Localize("item_beetroot_nb"));
        Assert.Equal("Mossy Rock", Localization.instance.Localize("prop_mossrock_nb"));
    });
}
