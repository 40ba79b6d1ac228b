/*
 * Registers custom flora for the game world from one asset bundle embedded in this assembly. That
 * flora is vegetable plants with their items and seeds, breakable rocks with fractured variants,
 * trees, bushes, hostile plants and cosmetic ground clutter, all passed to Jotunn's item, prefab
 * and zone managers. Awake drives every step in a fixed order: bind the config entries, apply
 * Harmony patches, load the bundle, copy each prefab into a static field, then call the Add
 * methods that the config toggles select. The static GameObject fields are the state shared
 * between the Load and Add methods, so every loader must finish before any adder reads them. The
 * bundle is unloaded as soon as the last loader ends. Vanilla clutter and named zone vegetation
 * are switched off later, from Jotunn events, and each step sits in its own try block, so a
 * failure logs a warning and the following steps still run.
 */
using BepInEx;
using UnityEngine;
using System.Collections.Generic;
using BepInEx.Configuration;
using System.Reflection;
using Jotunn.Entities;
using Jotunn.Managers;
using BepInEx.Bootstrap;
using Jotunn.Configs;
using Jotunn.Utils;
using HarmonyLib;
using System.Linq;
using static Heightmap;

namespace NewBiomeFlora
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]

    internal partial class biomeFloraBundle : BaseUnityPlugin
    {
        /// <summary>
        /// Used as the BepInPlugin id and again as the Harmony id in Awake, so every patch this
        /// assembly applies is filed under this string. BepInEx also names the plugin's config file
        /// after this id, so changing it would leave existing settings behind in the old file.
        /// </summary>
        public const string PluginGUID = "cynerel.NewBiomeFlora";
        public const string PluginName = "NewBiomeFlora";
        /// <summary>
        /// Passed to BepInPlugin. With the NetworkCompatibility attribute set to
        /// VersionStrictness.Minor, Jotunn compares this string between server and clients, and
        /// peers must agree on the major and minor parts to connect.
        /// </summary>
        public const string PluginVersion = "0.2.2";
        public static bool isModded = true;

        //Deep Wood Trees
        public static GameObject HardwoodTree1;
        /// <summary>
        /// Tree slots are static so the Load methods can fill them and the Add methods can read
        /// them later without passing values between calls. HardwoodTree1 and WillowTree1 are
        /// placed by AddMistlandVegetation; the pine slots are placed by AddDeepNorthVegetation.
        /// </summary>
        public static GameObject WillowTree1;
        public static GameObject PalmTree1;
        /// <summary>
        /// The two static pines are sunk one unit into the ground and allowed up to altitude 100.
        /// Pine1 to Pine4 sink only 0.33 and stop at altitude 60, so between 60 and 100 only the
        /// static pines can appear.
        /// </summary>
        public static GameObject StaticPine1;
        public static GameObject StaticPine2;
        public static GameObject Pine1;
        public static GameObject Pine2;
        public static GameObject Pine3;
        public static GameObject Pine4;
        /// <summary>
        /// Bush1 to Bush6 are placed only in the Mistlands, with at most 7 groups of 2 to 5 bushes
        /// each. That caps each bush type at 7 × 5 = 35 per zone.
        /// </summary>
        public static GameObject Bush1;
        public static GameObject Bush2;
        public static GameObject Bush3;
        public static GameObject Bush4;
        public static GameObject Bush5;
        public static GameObject Bush6;
        public static GameObject DeadBush1;
        public static GameObject DeadBush2;
        public static GameObject DeadBush3;
        /// <summary>
        /// SmallPine1 is the only Deep North pine given a group radius (64) and groups of up to
        /// two; the other pines there spawn singly.
        /// </summary>
        public static GameObject SmallPine1;
        /// <summary>
        /// Nettle1 to Nettle3 hold the prefabs loaded from Nettles_NB, Gympie_NB and PoisonIvy_NB,
        /// which AddMiscVegetation spreads over five biomes. Nettle2 gets half the density of the
        /// other two: Max 1 and groups of at most 2, against Max 2 and groups of up to 4.
        /// </summary>
        public static GameObject Nettle1;
        public static GameObject Nettle2;
        public static GameObject Nettle3;

        //Clut
        public static GameObject Coral1c;
        /// <summary>
        /// Clutter prefab slots carry a c suffix and are filled in LoadClutter. Each Add method
        /// hands one to CustomClutter together with an Amount read from a separate ConfigEntry, so
        /// a prefab and its per-zone count are edited in two different places.
        /// </summary>
        public static GameObject Coral2c;
        public static GameObject Seaweed1c;
        public static GameObject Seaweed2c;
        public static GameObject Ferns1c;
        public static GameObject Fern1c;
        public static GameObject Fern2c;
        public static GameObject Fern3c;
        public static GameObject Fern4c;
        /// <summary>
        /// Mistlands1c to Mistlands4c pair in order with MistlandsClutter1V to MistlandsClutter4V
        /// inside AddMistlandsClutter.
        /// </summary>
        public static GameObject Mistlands1c;
        public static GameObject Mistlands2c;
        public static GameObject Mistlands3c;
        public static GameObject Mistlands4c;
        /// <summary>
        /// Flower slot numbers do not line up with the Flower1V to Flower21V entries.
        /// AddFlowerClutter pairs them by biome, so Flower2V drives Flower23c, Flower4V drives
        /// Flower15c and Flower9V drives Flower10c. Check both names before editing either one.
        /// </summary>
        public static GameObject Flower1c;
        public static GameObject Flower2c;
        public static GameObject Flower3c;
        public static GameObject Flower4c;
        public static GameObject Flower5c;
        public static GameObject Flower6c;
        public static GameObject Flower7c;
        public static GameObject Flower8c;
        public static GameObject Flower9c;
        public static GameObject Flower10c;
        public static GameObject Flower11c;
        public static GameObject Flower12c;
        public static GameObject Flower13c;
        public static GameObject Flower14c;
        public static GameObject Flower15c;
        public static GameObject Flower16c;
        public static GameObject Flower17c;
        public static GameObject Flower18c;
        public static GameObject Flower19c;
        public static GameObject Flower20c;
        public static GameObject Flower21c;
        public static GameObject Flower22c;
        public static GameObject Flower23c;
        public static GameObject Flower24c;
        /// <summary>
        /// AddAshLandsClutter places Ashlands2c with the AshLandsPlant1V amount and Ashlands3c with
        /// AshLandsPlant2V.
        /// </summary>
        public static GameObject Ashlands1c;
        public static GameObject Ashlands2c;
        public static GameObject Ashlands3c;
        /// <summary>
        /// DeepNorth1c is the winter grass layer AddDeepNorthClutter places, with its count taken
        /// from DeepNorthGrass1V.
        /// </summary>
        public static GameObject DeepNorth1c;
        /// <summary>
        /// Grass1c to Grass7c feed AddMeadowsClutter in order, from Grass1c with MeadowsGrass1V
        /// through Grass7c with MeadowsGrass7V.
        /// </summary>
        public static GameObject Grass1c;
        public static GameObject Grass2c;
        public static GameObject Grass3c;
        public static GameObject Grass4c;
        public static GameObject Grass5c;
        public static GameObject Grass6c;
        public static GameObject Grass7c;
        /// <summary>
        /// The Forest slots, together with Ferns1c and Fern1c to Fern4c, are the nineteen layers
        /// AddBlackForestClutter builds. Each layer has its own BF amount entry.
        /// </summary>
        public static GameObject ForestGrass1c;
        public static GameObject ForestGrass2c;
        public static GameObject ForestGrass3c;
        public static GameObject ForestGrass4c;
        public static GameObject ForestPlant1c;
        public static GameObject ForestPlant2c;
        public static GameObject ForestPlant3c;
        public static GameObject ForestPlant4c;
        public static GameObject ForestGround1c;
        public static GameObject ForestGround2c;
        public static GameObject ForestShaggy1c;
        public static GameObject ForestShaggy2c;
        public static GameObject ForestLily1c;
        public static GameObject ForestIvy1c;
        /// <summary>
        /// The swamp slots pair one to one with SwampGrass1V, SwampGrass2V and SwampPlant1V to
        /// SwampPlant4V in AddSwampClutter.
        /// </summary>
        public static GameObject SwampGrass1c;
        public static GameObject SwampGrass2c;
        public static GameObject SwampPlant1c;
        public static GameObject SwampPlant2c;
        public static GameObject SwampPlant3c;
        public static GameObject SwampPlant4c;
        /// <summary>
        /// PlainsGrass1c to PlainsGrass4c pair in order with PlainsGrass1V to PlainsGrass4V in
        /// AddPlainsClutter.
        /// </summary>
        public static GameObject PlainsGrass1c;
        public static GameObject PlainsGrass2c;
        public static GameObject PlainsGrass3c;
        public static GameObject PlainsGrass4c;
        /// <summary>
        /// Weed1c is a single prefab shared by Swamp and Mistlands through one AnyBiomeOf mask in
        /// AddWeedClutter.
        /// </summary>
        public static GameObject Weed1c;
        /// <summary>
        /// Stones1c and Stones2c are placed by AddShoreClutter at fixed counts of 20 and 10 per
        /// zone.
        /// </summary>
        public static GameObject Stones1c;
        public static GameObject Stones2c;

        //MossyRocks
        public static GameObject MossRocks1;
        /// <summary>
        /// Whole moss rocks are placed as vegetation by AddMistlandVegetation. The Frac slots are
        /// never given a placement config; AddFracturedRocks only registers them with PrefabManager
        /// so they exist as named prefabs.
        /// </summary>
        public static GameObject MossRocks2;
        public static GameObject MossRocksFrac1;
        public static GameObject MossRocksFrac2;

        /// <summary>
        /// MossStone1 to MossStone6 use smaller groups than the moss rocks (up to 3 against 5) but
        /// larger scales, 1.1 to 1.4 against 0.9 to 1.3.
        /// </summary>
        public static GameObject MossStone1;
        public static GameObject MossStone2;
        public static GameObject MossStone3;
        public static GameObject MossStone4;
        public static GameObject MossStone5;
        public static GameObject MossStone6;
        public static GameObject MossStoneFrac1;
        public static GameObject MossStoneFrac2;
        public static GameObject MossStoneFrac3;
        public static GameObject MossStoneFrac4;
        public static GameObject MossStoneFrac5;
        public static GameObject MossStoneFrac6;

        //LavaRocks
        public static GameObject LavaRock1;
        /// <summary>
        /// LavaRock1 to LavaRock6, LavaRockM1, LavaRockM2 and LavaCliff1 to LavaCliff5 are the
        /// thirteen Ash Lands placements in AddAshLandsVegetation. The cliffs spawn one per zone
        /// and are sunk one unit into the ground.
        /// </summary>
        public static GameObject LavaRock2;
        public static GameObject LavaRock3;
        public static GameObject LavaRock4;
        public static GameObject LavaRock5;
        public static GameObject LavaRock6;
        public static GameObject LavaRockM1;
        public static GameObject LavaRockM2;
        public static GameObject LavaCliff1;
        public static GameObject LavaCliff2;
        public static GameObject LavaCliff3;
        public static GameObject LavaCliff4;
        public static GameObject LavaCliff5;

        /// <summary>
        /// Fractured lava variants are registered in AddFracturedRocks and nowhere else in this
        /// class. Each shares the letter of its whole rock's asset name rather than the field
        /// number.
        /// </summary>
        public static GameObject LavaRockFrac1;
        public static GameObject LavaRockFrac2;
        public static GameObject LavaRockFrac3;
        public static GameObject LavaRockFrac4;
        public static GameObject LavaRockFrac5;
        public static GameObject LavaRockFrac6;
        public static GameObject LavaRockFracM1;
        public static GameObject LavaRockFracM2;
        public static GameObject LavaCliffFrac1;
        public static GameObject LavaCliffFrac2;
        public static GameObject LavaCliffFrac3;
        public static GameObject LavaCliffFrac4;
        public static GameObject LavaCliffFrac5;

        //IceRocks
        public static GameObject IceRock1;
        /// <summary>
        /// The seven ice rocks are placed only in the Deep North, one per zone at most, sunk two
        /// units into the ground.
        /// </summary>
        public static GameObject IceRock2;
        public static GameObject IceRock3;
        public static GameObject IceRock4;
        public static GameObject IceRock5;
        public static GameObject IceRock6;
        public static GameObject IceRock7;
        /// <summary>
        /// The fractured ice variants are registered with PrefabManager alongside the lava and moss
        /// ones.
        /// </summary>
        public static GameObject IceRockFrac1;
        public static GameObject IceRockFrac2;
        public static GameObject IceRockFrac3;
        public static GameObject IceRockFrac4;
        public static GameObject IceRockFrac5;
        public static GameObject IceRockFrac6;
        public static GameObject IceRockFrac7;

        //Vegetables
        public static GameObject BeetPlant;
        /// <summary>
        /// Plant slots for the twelve vegetables. LoadAndAddMiscPrefabs fills them and
        /// AddVegetablePrefabs places each in exactly one biome, so the biome spread is set there,
        /// not here.
        /// </summary>
        public static GameObject CabbagePlant;
        public static GameObject CornPlant;
        public static GameObject CucumberPlant;
        public static GameObject GarlicPlant;
        public static GameObject PotatoPlant;
        public static GameObject PumpkinPlant;
        public static GameObject RadishPlant;
        public static GameObject SunflowerPlant;
        public static GameObject TomatoPlant;
        public static GameObject WatermelonPlant;
        public static GameObject WheatPlant;
        /// <summary>
        /// Config handles bound in CreateConfigurationValues and CreateVegetableConfigurations.
        /// Awake reads each Value once, so an edit made after startup changes the file but not what
        /// has already been registered with Jotunn.
        /// </summary>
        public ConfigEntry<bool> DeepNorthVegEnable;
        public ConfigEntry<bool> AshLandsVegEnable;
        public ConfigEntry<bool> MistlandsVegEnable;
        public ConfigEntry<bool> MistlandsClutterEnable;
        /// <summary>
        /// Amount entries are ints copied straight into ClutterConfig.Amount. Nothing here clamps
        /// them, so zero or negative values reach Jotunn unchanged.
        /// </summary>
        public ConfigEntry<int> MistlandsClutter1V;
        public ConfigEntry<int> MistlandsClutter2V;
        public ConfigEntry<int> MistlandsClutter3V;
        public ConfigEntry<int> MistlandsClutter4V;
        /// <summary>
        /// When this toggle is false, Coral1V to Seaweed2V are still bound and kept in the file,
        /// but AddClutterCoast is never called, so nothing reads them.
        /// </summary>
        public ConfigEntry<bool> CoastClutterEnable;
        public ConfigEntry<int> Coral1V;
        public ConfigEntry<int> Coral2V;
        public ConfigEntry<int> Seaweed1V;
        public ConfigEntry<int> Seaweed2V;
        public ConfigEntry<bool> FlowerClutterEnable;
        /// <summary>
        /// Flower1V to Flower4V belong to Meadows, 5 to 7 to Black Forest, 8 to 11 to Swamp, 12 to
        /// 14 to Mountain, 15 to 18 to Plains and 19 to 21 to Mistlands, in the order
        /// AddFlowerClutter builds them.
        /// </summary>
        public ConfigEntry<int> Flower1V;
        public ConfigEntry<int> Flower2V;
        public ConfigEntry<int> Flower3V;
        public ConfigEntry<int> Flower4V;
        public ConfigEntry<int> Flower5V;
        public ConfigEntry<int> Flower6V;
        public ConfigEntry<int> Flower7V;
        public ConfigEntry<int> Flower8V;
        public ConfigEntry<int> Flower9V;
        public ConfigEntry<int> Flower10V;
        public ConfigEntry<int> Flower11V;
        public ConfigEntry<int> Flower12V;
        public ConfigEntry<int> Flower13V;
        public ConfigEntry<int> Flower14V;
        public ConfigEntry<int> Flower15V;
        public ConfigEntry<int> Flower16V;
        public ConfigEntry<int> Flower17V;
        public ConfigEntry<int> Flower18V;
        public ConfigEntry<int> Flower19V;
        public ConfigEntry<int> Flower20V;
        public ConfigEntry<int> Flower21V;
        /// <summary>
        /// One amount serves both biomes of the weed mask, so Swamp and Mistlands always get the
        /// same weed count per zone.
        /// </summary>
        public ConfigEntry<bool> WeedClutterEnable;
        public ConfigEntry<int> Weed1V;
        /// <summary>
        /// Each Change toggle does two things in Awake: it subscribes a Disable handler to
        /// OnVanillaClutterAvailable and adds the replacement clutter. Turning it off therefore
        /// restores the vanilla layers and drops the custom ones together.
        /// </summary>
        public ConfigEntry<bool> ChangeMeadowsEnable;
        public ConfigEntry<int> MeadowsGrass1V;
        public ConfigEntry<int> MeadowsGrass2V;
        public ConfigEntry<int> MeadowsGrass3V;
        public ConfigEntry<int> MeadowsGrass4V;
        public ConfigEntry<int> MeadowsGrass5V;
        public ConfigEntry<int> MeadowsGrass6V;
        public ConfigEntry<int> MeadowsGrass7V;
        public ConfigEntry<bool> ChangeBlackForestEnable;
        /// <summary>
        /// The nineteen Black Forest amounts each drive one layer of AddBlackForestClutter. Their
        /// defaults add up to 824 pieces per zone.
        /// </summary>
        public ConfigEntry<int> BFIvy1V;
        public ConfigEntry<int> BFFerns1V;
        public ConfigEntry<int> BFFern1V;
        public ConfigEntry<int> BFFern2V;
        public ConfigEntry<int> BFFern3V;
        public ConfigEntry<int> BFFern4V;
        public ConfigEntry<int> BFGrass1V;
        public ConfigEntry<int> BFGrass2V;
        public ConfigEntry<int> BFGrass3V;
        public ConfigEntry<int> BFGrass4V;
        public ConfigEntry<int> BFPlant1V;
        public ConfigEntry<int> BFPlant2V;
        public ConfigEntry<int> BFPlant3V;
        public ConfigEntry<int> BFPlant4V;
        public ConfigEntry<int> BFGround1V;
        public ConfigEntry<int> BFGround2V;
        public ConfigEntry<int> BFShaggy1V;
        public ConfigEntry<int> BFShaggy2V;
        public ConfigEntry<int> BFLily1V;
        public ConfigEntry<bool> ChangeSwampEnable;
        /// <summary>
        /// The swamp grasses default to 100 and 75 per zone and each plant to 10. The grasses cover
        /// altitude 0.05 to 100; the plants cover -0.1 to 10.
        /// </summary>
        public ConfigEntry<int> SwampGrass1V;
        public ConfigEntry<int> SwampGrass2V;
        public ConfigEntry<int> SwampPlant1V;
        public ConfigEntry<int> SwampPlant2V;
        public ConfigEntry<int> SwampPlant3V;
        public ConfigEntry<int> SwampPlant4V;
        public ConfigEntry<bool> ChangePlainsEnable;
        /// <summary>
        /// With the defaults the plains layers total 150 + 15 + 50 + 100 = 315 pieces per zone.
        /// </summary>
        public ConfigEntry<int> PlainsGrass1V;
        public ConfigEntry<int> PlainsGrass2V;
        public ConfigEntry<int> PlainsGrass3V;
        public ConfigEntry<int> PlainsGrass4V;
        /// <summary>
        /// Off by default, so Deep North ground clutter appears only after the file is edited.
        /// </summary>
        public ConfigEntry<bool> DeepNorthClutterEnable;
        public ConfigEntry<int> DeepNorthGrass1V;
        /// <summary>
        /// Off by default, like the Ash Lands vegetation toggle.
        /// </summary>
        public ConfigEntry<bool> AshLandsClutterEnable;
        public ConfigEntry<int> AshLandsPlant1V;
        public ConfigEntry<int> AshLandsPlant2V;
        /// <summary>
        /// The shore pass has only this toggle; its two stone counts are written directly into
        /// AddShoreClutter.
        /// </summary>
        public ConfigEntry<bool> ShoreClutterEnable;
        /// <summary>
        /// Gates only world placement in AddVegetablePrefabs. The vegetable items, seeds and
        /// pickables are registered by LoadAndAddMiscPrefabs whatever this is set to.
        /// </summary>
        public ConfigEntry<bool> VegetablesEnable;
        /// <summary>
        /// Also read inside AddSupplyCrateItems. There, true leaves the potato, pumpkin and tomato
        /// pickables on the items AddValharvestItems assigned, because that method runs first in
        /// Awake.
        /// </summary>
        public ConfigEntry<bool> ValharvestEnable;
        /// <summary>
        /// When true, AddSupplyCrateItems always reassigns the cabbage, corn, cucumber and
        /// watermelon pickables. It reassigns potato, pumpkin and tomato only when ValharvestEnable
        /// is false.
        /// </summary>
        public ConfigEntry<bool> SupplyCratesEnable;
        public ConfigEntry<bool> MiscVegetationEnable;
        /// <summary>
        /// Unlike the other vegetable toggles, this one acts through the
        /// OnVanillaLocationsAvailable event rather than during Awake itself.
        /// </summary>
        public ConfigEntry<bool> DisableValharvestVegEnable;

        /// <summary>
        /// Set by LoadBundle and read by every Load method. LoadTrees unloads it in its finally
        /// block, so LoadTrees must stay the last loader and no LoadAsset call may follow it.
        /// Unload(false) keeps the assets already loaded, which is why the static fields stay
        /// usable afterwards.
        /// </summary>
        public AssetBundle NBFBundle;

        /// <summary>
        /// Holds the instance returned by CreateAndPatchAll, filed under PluginGUID.
        /// </summary>
        private Harmony _harmony;

        /// <summary>
        /// Binds every world-generation setting except the vegetable ones. Config.Bind returns the
        /// existing entry when the section and key are already in the file, so edited values
        /// survive restarts and only missing keys receive the defaults written here. Each section
        /// pairs an Enable toggle marked IsAdminOnly with Amount entries that carry no such
        /// attribute.
        /// </summary>
        public void CreateConfigurationValues()
        {
            // With SaveOnConfigSet on, every later assignment to an entry's Value rewrites the
            // config file at once.
            Config.SaveOnConfigSet = true;
            // The coral and seaweed entries below are read only by AddClutterCoast, which places
            // them in Meadows water between altitude -10 and -1.
            CoastClutterEnable = Config.Bind("Coast Clutter", "Enable", true,
                new ConfigDescription("Adds Clutter to coastal waters", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            // Every Amount key has the same name and is kept apart only by its section, so section
            // strings must stay unique. Two binds with the same section and key would return one
            // shared entry.
            Coral1V = Config.Bind("Coast Clutter - Coral A", "Amount", 30,
                new ConfigDescription("Amount to spawn per Zone"));
            Coral2V = Config.Bind("Coast Clutter - Coral B", "Amount", 30,
                new ConfigDescription("Amount to spawn per Zone"));
            Seaweed1V = Config.Bind("Coast Clutter - Seaweed A", "Amount", 50,
                new ConfigDescription("Amount to spawn per Zone"));
            Seaweed2V = Config.Bind("Coast Clutter - Seaweed B", "Amount", 50,
                new ConfigDescription("Amount to spawn per Zone"));

            // Defaults to false, like the Ash Lands toggles, so those biomes get no new trees or
            // rocks unless the file is changed.
            DeepNorthVegEnable = Config.Bind("Deep North Vegetation", "Enable", false,
                new ConfigDescription("Enables Deep North Trees, Bushes and Rocks.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            // Gates AddAshLandsVegetation, which places thirteen lava rock and cliff types.
            AshLandsVegEnable = Config.Bind("Ash Lands Vegetation", "Enable", false,
                new ConfigDescription("Enables Rocks.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            // On by default. It gates the sixteen Mistlands placements: two moss rocks, six moss
            // stones, six bushes and two trees.
            MistlandsVegEnable = Config.Bind("Mistlands Vegetation", "Enable", true,
                new ConfigDescription("Enables Trees, Bushes, Pickables and Rocks.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // Gates all twenty-one flower clutters at once; the per-type amounts below only matter
            // while this is true.
            FlowerClutterEnable = Config.Bind("Additional Flower Clutter", "Enable", true,
                new ConfigDescription("Enables extra cosmetic flower clutter for most biomes.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            // Every flower amount defaults to 2 per zone. The A to D letters follow the order
            // AddFlowerClutter builds them in, not the Flower prefab numbers.
            Flower1V = Config.Bind("Additional Flower Clutter - Flower Meadows A", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower2V = Config.Bind("Additional Flower Clutter - Flower Meadows B", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower3V = Config.Bind("Additional Flower Clutter - Flower Meadows C", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower4V = Config.Bind("Additional Flower Clutter - Flower Meadows D", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            // The Black Forest flowers have three entries, A to C, and become Flower5V to Flower7V
            // in code.
            Flower5V = Config.Bind("Additional Flower Clutter - Flower Black Forest A", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower6V = Config.Bind("Additional Flower Clutter - Flower Black Forest B", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower7V = Config.Bind("Additional Flower Clutter - Flower Black Forest C", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            // Four swamp entries, Flower8V to Flower11V. The last two are allowed down to altitude
            // 0 in AddFlowerClutter, not 0.15.
            Flower8V = Config.Bind("Additional Flower Clutter - Flower Swamp A", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower9V = Config.Bind("Additional Flower Clutter - Flower Swamp B", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower10V = Config.Bind("Additional Flower Clutter - Flower Swamp C", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower11V = Config.Bind("Additional Flower Clutter - Flower Swamp D", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            // Three Mountain entries, Flower12V to Flower14V. Mountain gets flowers but no grass
            // replacement in this class.
            Flower12V = Config.Bind("Additional Flower Clutter - Flower Mountain A", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower13V = Config.Bind("Additional Flower Clutter - Flower Mountain B", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower14V = Config.Bind("Additional Flower Clutter - Flower Mountain C", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            // Four Plains entries, Flower15V to Flower18V.
            Flower15V = Config.Bind("Additional Flower Clutter - Flower Plains A", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower16V = Config.Bind("Additional Flower Clutter - Flower Plains B", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower17V = Config.Bind("Additional Flower Clutter - Flower Plains C", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower18V = Config.Bind("Additional Flower Clutter - Flower Plains D", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            // Three Mistlands entries, Flower19V to Flower21V.
            Flower19V = Config.Bind("Additional Flower Clutter - Flower Mistlands A", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower20V = Config.Bind("Additional Flower Clutter - Flower Mistlands B", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            Flower21V = Config.Bind("Additional Flower Clutter - Flower Mistlands C", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));

            // Gates AddWeedClutter, whose single layer is Weed1c across Swamp and Mistlands.
            WeedClutterEnable = Config.Bind("Additional Weed Clutter", "Enable", true,
                new ConfigDescription("Enables extra cosmetic weed clutter for most biomes.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            // The default is 3 per zone for each of the two biomes in the weed mask.
            Weed1V = Config.Bind("Additional Weed Clutter - Weed A", "Amount", 3,
                new ConfigDescription("Amount to spawn per Zone"));

            // The vanilla removal in this description happens in DisableMeadowsClutter, which
            // Awake subscribes to OnVanillaClutterAvailable when this is true, not during binding.
            ChangeMeadowsEnable = Config.Bind("Meadows Clutter", "Enable", true,
                new ConfigDescription("Disables vanilla clutter in meadows and replaces it with custom clutter.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            // The seven meadows defaults add up to 20 + 5 + 40 + 15 + 350 + 10 + 5 = 445 pieces
            // per zone.
            MeadowsGrass1V = Config.Bind("Meadows Clutter - Grass Medium Clump", "Amount", 20,
                new ConfigDescription("Amount to spawn per Zone"));
            MeadowsGrass2V = Config.Bind("Meadows Clutter - Grass Seeded Clump", "Amount", 5,
                new ConfigDescription("Amount to spawn per Zone"));
            MeadowsGrass3V = Config.Bind("Meadows Clutter - Grass Short Clump", "Amount", 40,
                new ConfigDescription("Amount to spawn per Zone"));
            MeadowsGrass4V = Config.Bind("Meadows Clutter - Grass Tall Clump", "Amount", 15,
                new ConfigDescription("Amount to spawn per Zone"));
            // At 350 per zone this is by far the densest meadows layer; the clumps range from 5 to
            // 40.
            MeadowsGrass5V = Config.Bind("Meadows Clutter - Grass Short", "Amount", 350,
                new ConfigDescription("Amount to spawn per Zone"));
            MeadowsGrass6V = Config.Bind("Meadows Clutter - Grass Wide", "Amount", 10,
                new ConfigDescription("Amount to spawn per Zone"));
            MeadowsGrass7V = Config.Bind("Meadows Clutter - Grass Tall", "Amount", 5,
                new ConfigDescription("Amount to spawn per Zone"));

            // Same two-part effect as the meadows toggle: DisableBlackForestClutter turns four
            // vanilla layers off and AddBlackForestClutter adds nineteen custom ones.
            ChangeBlackForestEnable = Config.Bind("Black Forest Clutter", "Enable", true,
                new ConfigDescription("Disables vanilla clutter in Black Forest and replaces it with custom clutter.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            BFIvy1V = Config.Bind("Black Forest Clutter - Ivy A", "Amount", 100,
                new ConfigDescription("Amount to spawn per Zone"));
            // The single large fern layer uses Ferns1c and defaults to only 3 per zone, against 10
            // to 18 for each smaller fern.
            BFFerns1V = Config.Bind("Black Forest Clutter - Fern Large", "Amount", 3,
                new ConfigDescription("Amount to spawn per Zone"));
            BFFern1V = Config.Bind("Black Forest Clutter - Fern A", "Amount", 12,
                new ConfigDescription("Amount to spawn per Zone"));
            BFFern2V = Config.Bind("Black Forest Clutter - Fern B", "Amount", 15,
                new ConfigDescription("Amount to spawn per Zone"));
            BFFern3V = Config.Bind("Black Forest Clutter - Fern C", "Amount", 10,
                new ConfigDescription("Amount to spawn per Zone"));
            BFFern4V = Config.Bind("Black Forest Clutter - Fern D", "Amount", 18,
                new ConfigDescription("Amount to spawn per Zone"));
            // The four grass entries default to 40, 80, 60 and 100, so together they give 280
            // pieces per zone.
            BFGrass1V = Config.Bind("Black Forest Clutter - Grass A", "Amount", 40,
                new ConfigDescription("Amount to spawn per Zone"));
            BFGrass2V = Config.Bind("Black Forest Clutter - Grass B", "Amount", 80,
                new ConfigDescription("Amount to spawn per Zone"));
            BFGrass3V = Config.Bind("Black Forest Clutter - Grass C", "Amount", 60,
                new ConfigDescription("Amount to spawn per Zone"));
            BFGrass4V = Config.Bind("Black Forest Clutter - Grass D", "Amount", 100,
                new ConfigDescription("Amount to spawn per Zone"));
            // The plant, shaggy and lily entries are the small layers, between 5 and 15 per zone
            // each.
            BFPlant1V = Config.Bind("Black Forest Clutter - Plant A", "Amount", 5,
                new ConfigDescription("Amount to spawn per Zone"));
            BFPlant2V = Config.Bind("Black Forest Clutter - Plant B", "Amount", 5,
                new ConfigDescription("Amount to spawn per Zone"));
            BFPlant3V = Config.Bind("Black Forest Clutter - Plant C", "Amount", 8,
                new ConfigDescription("Amount to spawn per Zone"));
            BFPlant4V = Config.Bind("Black Forest Clutter - Plant D", "Amount", 8,
                new ConfigDescription("Amount to spawn per Zone"));
            BFShaggy1V = Config.Bind("Black Forest Clutter - Shaggy A", "Amount", 10,
                new ConfigDescription("Amount to spawn per Zone"));
            BFShaggy2V = Config.Bind("Black Forest Clutter - Shaggy B", "Amount", 10,
                new ConfigDescription("Amount to spawn per Zone"));
            BFLily1V = Config.Bind("Black Forest Clutter - Lily A", "Amount", 15,
                new ConfigDescription("Amount to spawn per Zone"));
            // The two ground layers are the densest Black Forest defaults, 150 and 175 per zone.
            BFGround1V = Config.Bind("Black Forest Clutter - Ground A", "Amount", 150,
                new ConfigDescription("Amount to spawn per Zone"));
            BFGround2V = Config.Bind("Black Forest Clutter - Ground B", "Amount", 175,
                new ConfigDescription("Amount to spawn per Zone"));

            // When true, DisableSwampClutter turns off two vanilla swamp layers and
            // AddSwampClutter adds six custom ones.
            ChangeSwampEnable = Config.Bind("Swamp Clutter", "Enable", true,
                new ConfigDescription("Disables vanilla clutter in Swamps and replaces it with custom clutter.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            SwampGrass1V = Config.Bind("Swamp Clutter - Grass A", "Amount", 100,
                new ConfigDescription("Amount to spawn per Zone"));
            SwampGrass2V = Config.Bind("Swamp Clutter - Grass B", "Amount", 75,
                new ConfigDescription("Amount to spawn per Zone"));
            // The four swamp plants share a scale range of 1.5 to 3 in AddSwampClutter, the
            // largest of any clutter here.
            SwampPlant1V = Config.Bind("Swamp Clutter - Plant A", "Amount", 10,
                new ConfigDescription("Amount to spawn per Zone"));
            SwampPlant2V = Config.Bind("Swamp Clutter - Plant B", "Amount", 10,
                new ConfigDescription("Amount to spawn per Zone"));
            SwampPlant3V = Config.Bind("Swamp Clutter - Plant C", "Amount", 10,
                new ConfigDescription("Amount to spawn per Zone"));
            SwampPlant4V = Config.Bind("Swamp Clutter - Plant D", "Amount", 10,
                new ConfigDescription("Amount to spawn per Zone"));

            // When true, DisablePlainsClutter turns off two vanilla plains layers and
            // AddPlainsClutter adds four custom ones.
            ChangePlainsEnable = Config.Bind("Plains Clutter", "Enable", true,
                new ConfigDescription("Disables vanilla clutter in Plains and replaces it with custom clutter.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            PlainsGrass1V = Config.Bind("Plains Clutter - Grass A", "Amount", 150,
                new ConfigDescription("Amount to spawn per Zone"));
            PlainsGrass2V = Config.Bind("Plains Clutter - Grass B", "Amount", 15,
                new ConfigDescription("Amount to spawn per Zone"));
            PlainsGrass3V = Config.Bind("Plains Clutter - Grass C", "Amount", 50,
                new ConfigDescription("Amount to spawn per Zone"));
            PlainsGrass4V = Config.Bind("Plains Clutter - Grass D", "Amount", 100,
                new ConfigDescription("Amount to spawn per Zone"));

            // Gates AddMistlandsClutter alone; the Mistlands flowers and weeds have their own
            // toggles.
            MistlandsClutterEnable = Config.Bind("Mistlands Clutter", "Enable", true,
                new ConfigDescription("Enables ground cover to the Mistlands", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            MistlandsClutter1V = Config.Bind("Mistlands Clutter - Calamus", "Amount", 10,
                new ConfigDescription("Amount to spawn per Zone"));
            MistlandsClutter2V = Config.Bind("Mistlands Clutter - Dracaena", "Amount", 25,
                new ConfigDescription("Amount to spawn per Zone"));
            // The grass layer defaults to 150 per zone, well above the 10 to 25 of the other three
            // Mistlands layers.
            MistlandsClutter3V = Config.Bind("Mistlands Clutter - Grass", "Amount", 150,
                new ConfigDescription("Amount to spawn per Zone"));
            MistlandsClutter4V = Config.Bind("Mistlands Clutter - Philodendron", "Amount", 10,
                new ConfigDescription("Amount to spawn per Zone"));

            // Off by default; when enabled it adds a single winter grass layer at 3 per zone.
            DeepNorthClutterEnable = Config.Bind("Deep North Ground Clutter", "Enable", false,
                new ConfigDescription("Adds ground cover to the Deep North.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            DeepNorthGrass1V = Config.Bind("Deep North Ground Clutter - Grass", "Amount", 3,
                new ConfigDescription("Amount to spawn per Zone"));

            // Off by default; when enabled it adds two plant layers at 2 per zone each.
            AshLandsClutterEnable = Config.Bind("Ash Lands Ground Clutter", "Enable", false,
                new ConfigDescription("Adds ground cover to the Ash Lands", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            AshLandsPlant1V = Config.Bind("Ash Lands Ground Clutter - Plant A", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));
            AshLandsPlant2V = Config.Bind("Ash Lands Ground Clutter - Plant B", "Amount", 2,
                new ConfigDescription("Amount to spawn per Zone"));

            // Enables the stone band AddShoreClutter places along five biomes' waterlines.
            ShoreClutterEnable = Config.Bind("Shore Clutter", "Enable", true,
                new ConfigDescription("Enables extra cosmetic shore clutter for most biomes.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            // Gates AddMiscVegetation, the nettle, gympie and poison ivy placements.
            MiscVegetationEnable = Config.Bind("Vegetation - Misc", "Enable", true,
                new ConfigDescription("Enables hostile vegetation for most biomes.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
        }
        /// <summary>
        /// Binds the four vegetable settings. Awake calls it right after CreateConfigurationValues,
        /// so both sets exist before any Add method reads them.
        /// </summary>
        public void CreateVegetableConfigurations()
        {
            // Set again so this method still saves on assignment if it is ever called on its own.
            Config.SaveOnConfigSet = true;
            // This toggle only decides whether the vegetables are placed in the world. The items
            // and pickables it mentions are registered earlier regardless.
            VegetablesEnable = Config.Bind("Vegetables", "Enable", true,
                new ConfigDescription("Adds 12 Vegetables to all non-frost Biomes, will replace generic items if you have either Valharvest or Supply Crates items.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            // Gates AddValharvestItems, which points the garlic, pumpkin, tomato and potato
            // pickables at prefabs named garlic, pumpkin, tomato and potato.
            ValharvestEnable = Config.Bind("Vegetables - Valharvest", "Enable", false,
                new ConfigDescription("Replace Garlic, Potato, Tomato and Pumkin for the Valharvest versions.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            // Gates AddSupplyCrateItems. Its potato, pumpkin and tomato branch runs only while
            // ValharvestEnable is false.
            SupplyCratesEnable = Config.Bind("Vegetables - Supply Crates", "Enable", false,
                new ConfigDescription("Replace Cabbage, Corn, Cucumber and Watermelon for the Supply Crate versions. " +
                "Will also replace Garlic, Potato, Tomato and Pumkin if Valhrvest config is false.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
            // Gates the DisableValharvestVegetables subscription, which turns off thirteen named
            // zone vegetation entries.
            DisableValharvestVegEnable = Config.Bind("Valharvest - Vegetables", "Enable", false,
                new ConfigDescription("Removes Valharvest vegetables from world generation.", null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));
        }

        /// <summary>
        /// BepInEx calls this once when the plugin loads. Everything the plugin registers happens
        /// in this call or in the event handlers it subscribes here.
        /// </summary>
        private void Awake()
        {
            // Config comes first because every later step reads an entry's Value. Calling an Add
            // method before this would dereference a null ConfigEntry.
            CreateConfigurationValues();
            CreateVegetableConfigurations();
            // Applies every Harmony patch class found in this assembly, under PluginGUID as the
            // Harmony id.
            _harmony = Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), PluginGUID);

            // If LoadBundle fails, NBFBundle stays null. Each Load method then throws on its first
            // LoadAsset, logs, and leaves its fields null.
            LoadBundle();

            // Runs before the other loaders because it also registers items and pickables with
            // Jotunn. The pickable names it registers are the ones AddValharvestItems and
            // AddSupplyCrateItems look up later.
            LoadAndAddMiscPrefabs();

            // The three loaders here only copy prefabs into static fields; registration with
            // Jotunn happens in the Add methods below.
            LoadClutter();
            LoadBushes();
            LoadRocks();
            // LoadTrees must remain the last loader, since its finally block unloads the bundle.
            LoadTrees();

            // Fractured rocks are registered whatever the vegetation toggles say, so their prefabs
            // exist even when the whole rocks are never placed.
            AddFracturedRocks();

            // Each toggle is read once here, and the Add method it calls copies its Amount values
            // into its ClutterConfig at this moment.
            if (ShoreClutterEnable.Value) AddShoreClutter();
            if (CoastClutterEnable.Value) AddClutterCoast();
            if (FlowerClutterEnable.Value) AddFlowerClutter();
            if (WeedClutterEnable.Value) AddWeedClutter();                             
            if (MistlandsClutterEnable.Value) AddMistlandsClutter();
            if (DeepNorthClutterEnable.Value) AddDeepNorthClutter();
            if (AshLandsClutterEnable.Value) AddAshLandsClutter();

            // The vegetation passes follow the clutter passes, but each builds and adds its own
            // list, so their relative order has no effect on the result.
            if (MiscVegetationEnable.Value) AddMiscVegetation();
            if (MistlandsVegEnable.Value) AddMistlandVegetation();
            if (DeepNorthVegEnable.Value) AddDeepNorthVegetation();
            if (AshLandsVegEnable.Value) AddAshLandsVegetation();

            // Jotunn raises OnVanillaClutterAvailable once the game's clutter list can be queried,
            // so the GetClutter calls in the handler run then rather than inside Awake.
            if(ChangeMeadowsEnable.Value)
            {
                // The handler is subscribed with +=, and nothing in this class unsubscribes it, so
                // it runs on every raise of the event for the rest of the session.
                ZoneManager.OnVanillaClutterAvailable += DisableMeadowsClutter;
                // The replacement clutter is added immediately, unlike the disable step, which
                // waits for the event.
                AddMeadowsClutter(); 
            }
            // Same pattern as meadows: subscribe the disable handler, then add the custom layers.
            if(ChangeBlackForestEnable.Value)
            {
                ZoneManager.OnVanillaClutterAvailable += DisableBlackForestClutter;
                AddBlackForestClutter();
            }
            // The swamp handler disables two named layers, swampgrass and Marsh ormbunke.
            if (ChangeSwampEnable.Value)
            {
                ZoneManager.OnVanillaClutterAvailable += DisableSwampClutter;
                AddSwampClutter();
            }
            // The plains handler disables heath grass and heath grass green.
            if (ChangePlainsEnable.Value)
            {
                ZoneManager.OnVanillaClutterAvailable += DisablePlainsClutter;
                AddPlainsClutter();
            }

            // These three steps run in this order, so AddSupplyCrateItems sees the items
            // AddValharvestItems has just assigned. When ValharvestEnable is true it then leaves
            // potato, pumpkin and tomato as they are.
            if (VegetablesEnable.Value) AddVegetablePrefabs();
            if (ValharvestEnable.Value) AddValharvestItems();
            if (SupplyCratesEnable.Value) AddSupplyCrateItems();
            if (DisableValharvestVegEnable.Value)
            {
                // The handler runs when Jotunn raises OnVanillaLocationsAvailable. It looks up
                // zone vegetation by name then and logs each name it cannot find.
                ZoneManager.OnVanillaLocationsAvailable += DisableValharvestVegetables;
            }
        }

        /// <summary>
        /// Reads the asset bundle embedded in this assembly under the resource name biomeflora and
        /// keeps it in NBFBundle for the Load methods.
        /// </summary>
        private void LoadBundle()
        {
            try
            {
                // Uses this assembly, not the calling one, so the resource must be embedded in the
                // same build as this class.
                NBFBundle = AssetUtils.LoadAssetBundleFromResources("biomeflora", Assembly.GetExecutingAssembly());
            }
            catch (System.Exception e)
            {
                // The failure is only logged. NBFBundle stays null and the Load methods fail in
                // turn, each caught separately.
                Logger.LogWarning($"Exception caught while loading Asset Bundles: {e}");
            }
        }

        /// <summary>
        /// For each of the twelve vegetables it loads four assets named Plant_, Item_, Seed_ and
        /// Pickable_ plus the crop name and _NB. It keeps the Plant asset in a static field for
        /// AddVegetablePrefabs and registers the other three with Jotunn. It then registers log,
        /// stump and area-effect prefabs that no method here places directly. One try wraps the
        /// whole sequence, so an exception on any crop stops every registration after it.
        /// </summary>
        private void LoadAndAddMiscPrefabs()
        {
            try
            {
                // Only the Plant prefab is kept in a field. The item, seed and pickable are locals
                // that live on only through Jotunn's managers.
                BeetPlant = NBFBundle.LoadAsset<GameObject>("Plant_Beetroot_NB");

                GameObject BeetPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Beetroot_NB");
                GameObject BeetPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Beetroot_NB");
                GameObject BeetPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Beetroot_NB");

                // The true argument is Jotunn's fixReference flag, which resolves mock references
                // in the prefab on registration. Items go to ItemManager so they reach the object
                // database; the pickable below is added as a plain prefab.
                CustomItem CustomBeetPlantItem = new CustomItem(BeetPlantItem, true);
                ItemManager.Instance.AddItem(CustomBeetPlantItem);
                CustomItem CustomBeetPlantSeed = new CustomItem(BeetPlantSeed, true);
                ItemManager.Instance.AddItem(CustomBeetPlantSeed);
                // Registering the pickable under its bundle name is what lets
                // PrefabManager.GetPrefab return Pickable_Garlic_NB and the others later in
                // AddValharvestItems and AddSupplyCrateItems.
                CustomPrefab CustomBeetPlantPrefab = new CustomPrefab(BeetPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomBeetPlantPrefab);

                // Cabbage follows the beetroot pattern. Its Plant prefab is later placed only in
                // the Mistlands, and its pickable may be pointed at Cabbage_SC.
                CabbagePlant = NBFBundle.LoadAsset<GameObject>("Plant_Cabbage_NB");

                GameObject CabbagePlantItem = NBFBundle.LoadAsset<GameObject>("Item_Cabbage_NB");
                GameObject CabbagePlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Cabbage_NB");
                GameObject CabbagePlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Cabbage_NB");

                CustomItem CustomCabbagePlantItem = new CustomItem(CabbagePlantItem, true);
                ItemManager.Instance.AddItem(CustomCabbagePlantItem);
                CustomItem CustomCabbagePlantSeed = new CustomItem(CabbagePlantSeed, true);
                ItemManager.Instance.AddItem(CustomCabbagePlantSeed);
                CustomPrefab CustomCabbagePlantPrefab = new CustomPrefab(CabbagePlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomCabbagePlantPrefab);

                // Corn is placed only in the Plains; its pickable may be pointed at Corn_SC.
                CornPlant = NBFBundle.LoadAsset<GameObject>("Plant_Corn_NB");

                GameObject CornPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Corn_NB");
                GameObject CornPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Corn_NB");
                GameObject CornPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Corn_NB");

                CustomItem CustomCornPlantItem = new CustomItem(CornPlantItem, true);
                ItemManager.Instance.AddItem(CustomCornPlantItem);
                CustomItem CustomCornPlantSeed = new CustomItem(CornPlantSeed, true);
                ItemManager.Instance.AddItem(CustomCornPlantSeed);
                CustomPrefab CustomCornPlantPrefab = new CustomPrefab(CornPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomCornPlantPrefab);

                // Cucumber is placed only in Meadows; its pickable may be pointed at Cucumber_SC.
                CucumberPlant = NBFBundle.LoadAsset<GameObject>("Plant_Cucumber_NB");

                GameObject CucumberPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Cucumber_NB");
                GameObject CucumberPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Cucumber_NB");
                GameObject CucumberPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Cucumber_NB");

                CustomItem CustomCucumberPlantItem = new CustomItem(CucumberPlantItem, true);
                ItemManager.Instance.AddItem(CustomCucumberPlantItem);
                CustomItem CustomCucumberPlantSeed = new CustomItem(CucumberPlantSeed, true);
                ItemManager.Instance.AddItem(CustomCucumberPlantSeed);
                CustomPrefab CustomCucumberPlantPrefab = new CustomPrefab(CucumberPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomCucumberPlantPrefab);

                // Garlic is placed only in Black Forest. AddValharvestItems may point its pickable
                // at the garlic prefab; the Supply Crate branch never touches it.
                GarlicPlant = NBFBundle.LoadAsset<GameObject>("Plant_Garlic_NB");

                GameObject GarlicPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Garlic_NB");
                GameObject GarlicPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Garlic_NB");
                GameObject GarlicPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Garlic_NB");

                CustomItem CustomGarlicPlantItem = new CustomItem(GarlicPlantItem, true);
                ItemManager.Instance.AddItem(CustomGarlicPlantItem);
                CustomItem CustomGarlicPlantSeed = new CustomItem(GarlicPlantSeed, true);
                ItemManager.Instance.AddItem(CustomGarlicPlantSeed);
                CustomPrefab CustomGarlicPlantPrefab = new CustomPrefab(GarlicPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomGarlicPlantPrefab);

                // Potato is placed only in Meadows. Its pickable may be reassigned by either the
                // Valharvest or the Supply Crate step, and Valharvest wins when both are on.
                PotatoPlant = NBFBundle.LoadAsset<GameObject>("Plant_Potato_NB");

                GameObject PotatoPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Potato_NB");
                GameObject PotatoPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Potato_NB");
                GameObject PotatoPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Potato_NB");

                CustomItem CustomPotatoPlantItem = new CustomItem(PotatoPlantItem, true);
                ItemManager.Instance.AddItem(CustomPotatoPlantItem);
                CustomItem CustomPotatoPlantSeed = new CustomItem(PotatoPlantSeed, true);
                ItemManager.Instance.AddItem(CustomPotatoPlantSeed);
                CustomPrefab CustomPotatoPlantPrefab = new CustomPrefab(PotatoPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomPotatoPlantPrefab);

                // Pumpkin is placed only in the Swamp and is reassigned under the same rule as
                // potato.
                PumpkinPlant = NBFBundle.LoadAsset<GameObject>("Plant_Pumpkin_NB");

                GameObject PumpkinPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Pumpkin_NB");
                GameObject PumpkinPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Pumpkin_NB");
                GameObject PumpkinPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Pumpkin_NB");

                CustomItem CustomPumpkinPlantItem = new CustomItem(PumpkinPlantItem, true);
                ItemManager.Instance.AddItem(CustomPumpkinPlantItem);
                CustomItem CustomPumpkinPlantSeed = new CustomItem(PumpkinPlantSeed, true);
                ItemManager.Instance.AddItem(CustomPumpkinPlantSeed);
                CustomPrefab CustomPumpkinPlantPrefab = new CustomPrefab(PumpkinPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomPumpkinPlantPrefab);

                // Radish is placed only in the Swamp. Neither replacement step touches it, so it
                // always gives the bundle's own item.
                RadishPlant = NBFBundle.LoadAsset<GameObject>("Plant_Radish_NB");

                GameObject RadishPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Radish_NB");
                GameObject RadishPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Radish_NB");
                GameObject RadishPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Radish_NB");

                CustomItem CustomRadishPlantItem = new CustomItem(RadishPlantItem, true);
                ItemManager.Instance.AddItem(CustomRadishPlantItem);
                CustomItem CustomRadishPlantSeed = new CustomItem(RadishPlantSeed, true);
                ItemManager.Instance.AddItem(CustomRadishPlantSeed);
                CustomPrefab CustomRadishPlantPrefab = new CustomPrefab(RadishPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomRadishPlantPrefab);

                // The Plant_Sunflower_NB asset is distinct from the SunflowerA_NB and
                // SunflowerB_NB clutter that LoadClutter loads. This one is placed only in the
                // Plains.
                SunflowerPlant = NBFBundle.LoadAsset<GameObject>("Plant_Sunflower_NB");

                GameObject SunflowerPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Sunflower_NB");
                GameObject SunflowerPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Sunflower_NB");
                GameObject SunflowerPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Sunflower_NB");

                CustomItem CustomSunflowerPlantItem = new CustomItem(SunflowerPlantItem, true);
                ItemManager.Instance.AddItem(CustomSunflowerPlantItem);
                CustomItem CustomSunflowerPlantSeed = new CustomItem(SunflowerPlantSeed, true);
                ItemManager.Instance.AddItem(CustomSunflowerPlantSeed);
                CustomPrefab CustomSunflowerPlantPrefab = new CustomPrefab(SunflowerPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomSunflowerPlantPrefab);

                // Tomato is placed only in Meadows and is reassigned under the same rule as potato
                // and pumpkin.
                TomatoPlant = NBFBundle.LoadAsset<GameObject>("Plant_Tomato_NB");

                GameObject TomatoPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Tomato_NB");
                GameObject TomatoPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Tomato_NB");
                GameObject TomatoPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Tomato_NB");

                CustomItem CustomTomatoPlantItem = new CustomItem(TomatoPlantItem, true);
                ItemManager.Instance.AddItem(CustomTomatoPlantItem);
                CustomItem CustomTomatoPlantSeed = new CustomItem(TomatoPlantSeed, true);
                ItemManager.Instance.AddItem(CustomTomatoPlantSeed);
                CustomPrefab CustomTomatoPlantPrefab = new CustomPrefab(TomatoPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomTomatoPlantPrefab);

                // Watermelon is placed only in the Mistlands; its pickable may be pointed at
                // Watermelon_SC.
                WatermelonPlant = NBFBundle.LoadAsset<GameObject>("Plant_Watermelon_NB");

                GameObject WatermelonPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Watermelon_NB");
                GameObject WatermelonPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Watermelon_NB");
                GameObject WatermelonPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Watermelon_NB");

                CustomItem CustomWatermelonPlantItem = new CustomItem(WatermelonPlantItem, true);
                ItemManager.Instance.AddItem(CustomWatermelonPlantItem);
                CustomItem CustomWatermelonPlantSeed = new CustomItem(WatermelonPlantSeed, true);
                ItemManager.Instance.AddItem(CustomWatermelonPlantSeed);
                CustomPrefab CustomWatermelonPlantPrefab = new CustomPrefab(WatermelonPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomWatermelonPlantPrefab);

                // Wheat is placed only in the Plains, with a group radius of 64 instead of the 5
                // used for the other eleven crops.
                WheatPlant = NBFBundle.LoadAsset<GameObject>("Plant_Wheat_NB");

                GameObject WheatPlantItem = NBFBundle.LoadAsset<GameObject>("Item_Wheat_NB");
                GameObject WheatPlantSeed = NBFBundle.LoadAsset<GameObject>("Seed_Wheat_NB");
                GameObject WheatPlantPickable = NBFBundle.LoadAsset<GameObject>("Pickable_Wheat_NB");

                CustomItem CustomWheatPlantItem = new CustomItem(WheatPlantItem, true);
                ItemManager.Instance.AddItem(CustomWheatPlantItem);
                CustomItem CustomWheatPlantSeed = new CustomItem(WheatPlantSeed, true);
                ItemManager.Instance.AddItem(CustomWheatPlantSeed);
                CustomPrefab CustomWheatPlantPrefab = new CustomPrefab(WheatPlantPickable, true);
                PrefabManager.Instance.AddPrefab(CustomWheatPlantPrefab);

                // The log, half log and stump are registered under their bundle names so the
                // game's prefab table knows them. No method in this class places them.
                GameObject HardwoodLog = NBFBundle.LoadAsset<GameObject>("HardwoodLog_NB");
                CustomPrefab HardWoodLogPrefab = new CustomPrefab(HardwoodLog, true);
                PrefabManager.Instance.AddPrefab(HardWoodLogPrefab);

                GameObject HardWoodLogHalf = NBFBundle.LoadAsset<GameObject>("HardwoodLogHalf_NB");
                CustomPrefab HardWoodLogHalfPrefab = new CustomPrefab(HardWoodLogHalf, true);
                PrefabManager.Instance.AddPrefab(HardWoodLogHalfPrefab);

                GameObject HardWoodStump = NBFBundle.LoadAsset<GameObject>("HardWoodStump_NB");
                CustomPrefab HardWoodStumpPrefab = new CustomPrefab(HardWoodStump, true);
                PrefabManager.Instance.AddPrefab(HardWoodStumpPrefab);

                // The variable name differs from the asset: HotSpot holds Lava_AoE_NB. The three
                // area-effect prefabs that follow are only registered, never placed here.
                GameObject HotSpot = NBFBundle.LoadAsset<GameObject>("Lava_AoE_NB");
                CustomPrefab HotSpotPrefab = new CustomPrefab(HotSpot, true);
                PrefabManager.Instance.AddPrefab(HotSpotPrefab);

                GameObject NettleSpot = NBFBundle.LoadAsset<GameObject>("Nettle_AoE_NB");
                CustomPrefab NettleSpotPrefab = new CustomPrefab(NettleSpot, true);
                PrefabManager.Instance.AddPrefab(NettleSpotPrefab);

                GameObject GympieSpot = NBFBundle.LoadAsset<GameObject>("Gympie_AoE_NB");
                CustomPrefab GympieSpotPrefab = new CustomPrefab(GympieSpot, true);
                PrefabManager.Instance.AddPrefab(GympieSpotPrefab);
            }
            catch (System.Exception e)
            {
                // Any prefab registered before the exception stays registered, so a partial
                // failure leaves some crops fully set up and later ones missing.
                Logger.LogWarning($"Exception caught while adding Misc prefabs: {e}");
            }
        }

        /// <summary>
        /// Copies clutter prefabs from the bundle into the c-suffixed static fields and registers
        /// nothing, because AddCustomClutter in the Add methods does that. Field numbers follow
        /// load order, not asset names: Flower9c, for example, holds BouncingBetty_NB.
        /// </summary>
        private void LoadClutter()
        {
            try
            {
                // The two stone prefabs serve only the shore band.
                Stones1c = NBFBundle.LoadAsset<GameObject>("SmallStonesA_NB");
                Stones2c = NBFBundle.LoadAsset<GameObject>("MediumStonesA_NB");
                Ferns1c = NBFBundle.LoadAsset<GameObject>("Ferns_NB");
                Fern1c = NBFBundle.LoadAsset<GameObject>("FernA_NB");
                Fern2c = NBFBundle.LoadAsset<GameObject>("FernB_NB");
                Fern3c = NBFBundle.LoadAsset<GameObject>("FernC_NB");
                Fern4c = NBFBundle.LoadAsset<GameObject>("FernD_NB");
                // LoadAsset returns null rather than throwing when a name is missing from the
                // bundle, so a misspelt name here shows up only later, as a null prefab handed to
                // CustomClutter.
                Flower1c = NBFBundle.LoadAsset<GameObject>("FlowerPurpleA_NB");
                Flower2c = NBFBundle.LoadAsset<GameObject>("FlowerRedA_NB");
                Flower3c = NBFBundle.LoadAsset<GameObject>("FlowerBlueA_NB");
                Flower4c = NBFBundle.LoadAsset<GameObject>("FlowerWhiteA_NB");
                Flower5c = NBFBundle.LoadAsset<GameObject>("FlowerYellowA_NB");
                Flower6c = NBFBundle.LoadAsset<GameObject>("FlowerTropicalRedA_NB");
                Flower7c = NBFBundle.LoadAsset<GameObject>("FlowerTropicalRedB_NB");
                Flower8c = NBFBundle.LoadAsset<GameObject>("FlowerPurpleB_NB");
                Flower9c = NBFBundle.LoadAsset<GameObject>("BouncingBetty_NB");
                Flower10c = NBFBundle.LoadAsset<GameObject>("Wort_NB");
                Flower11c = NBFBundle.LoadAsset<GameObject>("CornflowerA_NB");
                Flower12c = NBFBundle.LoadAsset<GameObject>("CornflowerB_NB");
                Flower13c = NBFBundle.LoadAsset<GameObject>("GoldenRodA_NB");
                Flower14c = NBFBundle.LoadAsset<GameObject>("GoldenRodB_NB");
                Flower15c = NBFBundle.LoadAsset<GameObject>("SunflowerA_NB");
                Flower16c = NBFBundle.LoadAsset<GameObject>("SunflowerB_NB");
                Flower17c = NBFBundle.LoadAsset<GameObject>("PoppyA_NB");
                Flower18c = NBFBundle.LoadAsset<GameObject>("PoppyB_NB");
                Flower19c = NBFBundle.LoadAsset<GameObject>("ChicoryA_NB");
                Flower20c = NBFBundle.LoadAsset<GameObject>("ChicoryB_NB");
                Flower21c = NBFBundle.LoadAsset<GameObject>("ChamomileA_NB");
                Flower22c = NBFBundle.LoadAsset<GameObject>("ChamomileB_NB");
                Flower23c = NBFBundle.LoadAsset<GameObject>("KnapweedA_NB");
                Flower24c = NBFBundle.LoadAsset<GameObject>("KnapweedB_NB");
                // Coral and seaweed go only into AddClutterCoast.
                Coral1c = NBFBundle.LoadAsset<GameObject>("CoralA_NB");
                Coral2c = NBFBundle.LoadAsset<GameObject>("CoralB_NB");
                Seaweed1c = NBFBundle.LoadAsset<GameObject>("SeaweedA_NB");
                Seaweed2c = NBFBundle.LoadAsset<GameObject>("SeaweedB_NB");
                // The four Mistlands ground layers load here, in the same order as
                // MistlandsClutter1V to MistlandsClutter4V.
                Mistlands1c = NBFBundle.LoadAsset<GameObject>("CalamusA_NB");
                Mistlands2c = NBFBundle.LoadAsset<GameObject>("Dracaena_NB");
                Mistlands3c = NBFBundle.LoadAsset<GameObject>("GrassA_NB");
                Mistlands4c = NBFBundle.LoadAsset<GameObject>("PhilodendronA_NB");
                // The Deep North and Ash Lands clutter load whether or not their toggles are on;
                // only placement is gated.
                DeepNorth1c = NBFBundle.LoadAsset<GameObject>("WinterGrass_NB");
                Ashlands1c = NBFBundle.LoadAsset<GameObject>("DeadGrassA_NB");
                Ashlands2c = NBFBundle.LoadAsset<GameObject>("RedFernA_NB");
                Ashlands3c = NBFBundle.LoadAsset<GameObject>("RedPlantA_NB");
                Weed1c = NBFBundle.LoadAsset<GameObject>("WeedA_NB");
                // The seven meadows grasses load in the order AddMeadowsClutter pairs them with
                // MeadowsGrass1V to MeadowsGrass7V.
                Grass1c = NBFBundle.LoadAsset<GameObject>("GrassClumpMed_NB");
                Grass2c = NBFBundle.LoadAsset<GameObject>("GrassClumpSeed_NB");
                Grass3c = NBFBundle.LoadAsset<GameObject>("GrassClumpShort_NB");
                Grass4c = NBFBundle.LoadAsset<GameObject>("GrassClumpTall_NB");
                Grass5c = NBFBundle.LoadAsset<GameObject>("GrassShort_NB");
                Grass6c = NBFBundle.LoadAsset<GameObject>("GrassGroup_NB");
                Grass7c = NBFBundle.LoadAsset<GameObject>("GrassTall_NB");
                // The Black Forest layers load in a different order from the one
                // AddBlackForestClutter uses. Pairing follows the field names, not this sequence.
                ForestGrass1c = NBFBundle.LoadAsset<GameObject>("ForestGrassA_NB");
                ForestGrass2c = NBFBundle.LoadAsset<GameObject>("ForestGrassB_NB");
                ForestGrass3c = NBFBundle.LoadAsset<GameObject>("ForestGrassC_NB");
                ForestGrass4c = NBFBundle.LoadAsset<GameObject>("ForestGrassD_NB");
                ForestPlant1c = NBFBundle.LoadAsset<GameObject>("ForestPlantA_NB");
                ForestPlant2c = NBFBundle.LoadAsset<GameObject>("ForestPlantB_NB");
                ForestPlant3c = NBFBundle.LoadAsset<GameObject>("ForestPlantC_NB");
                ForestPlant4c = NBFBundle.LoadAsset<GameObject>("ForestPlantD_NB");
                ForestGround1c = NBFBundle.LoadAsset<GameObject>("ForestGroundPlantA_NB");
                ForestGround2c = NBFBundle.LoadAsset<GameObject>("ForestGroundPlantB_NB");
                ForestLily1c = NBFBundle.LoadAsset<GameObject>("ForestLily_NB");
                ForestShaggy1c = NBFBundle.LoadAsset<GameObject>("ForestShaggyA_NB");
                ForestShaggy2c = NBFBundle.LoadAsset<GameObject>("ForestShaggyB_NB");
                ForestIvy1c = NBFBundle.LoadAsset<GameObject>("IvyA_NB");
                // The swamp grasses and plants load in the order AddSwampClutter uses them.
                SwampGrass1c = NBFBundle.LoadAsset<GameObject>("SwampGrassA_NB");
                SwampGrass2c = NBFBundle.LoadAsset<GameObject>("SwampGrassB_NB");
                SwampPlant1c = NBFBundle.LoadAsset<GameObject>("SwampPlantA_NB");
                SwampPlant2c = NBFBundle.LoadAsset<GameObject>("SwampPlantB_NB");
                SwampPlant3c = NBFBundle.LoadAsset<GameObject>("SwampPlantC_NB");
                SwampPlant4c = NBFBundle.LoadAsset<GameObject>("SwampPlantD_NB");
                // The last loads in this method; an exception before here leaves these plains
                // slots null.
                PlainsGrass1c = NBFBundle.LoadAsset<GameObject>("PlainsGrassA_NB");
                PlainsGrass2c = NBFBundle.LoadAsset<GameObject>("PlainsGrassB_NB");
                PlainsGrass3c = NBFBundle.LoadAsset<GameObject>("PlainsGrassC_NB");
                PlainsGrass4c = NBFBundle.LoadAsset<GameObject>("PlainsGrassD_NB");
            }
            catch (System.Exception e)
            {
                // A failure here leaves every clutter slot after the failing line null. The Add
                // methods then pass those nulls to CustomClutter.
                Logger.LogWarning($"Exception caught while loading Clutter prefabs: {e}");
            }
        }

        /// <summary>
        /// Loads nettle, bush and small pine prefabs into their static fields; like the other
        /// loaders it only reads the bundle and registers nothing.
        /// </summary>
        private void LoadBushes()
        {
            try
            {
                // The three hostile plants used by AddMiscVegetation load first, so a later bush
                // failure does not affect them.
                Nettle1 = NBFBundle.LoadAsset<GameObject>("Nettles_NB");
                Nettle2 = NBFBundle.LoadAsset<GameObject>("Gympie_NB");
                Nettle3 = NBFBundle.LoadAsset<GameObject>("PoisonIvy_NB");
                Bush1 = NBFBundle.LoadAsset<GameObject>("BushGreenA_NB");
                Bush2 = NBFBundle.LoadAsset<GameObject>("BushGreenB_NB");
                Bush3 = NBFBundle.LoadAsset<GameObject>("BushGreenC_NB");
                Bush4 = NBFBundle.LoadAsset<GameObject>("BushGreenD_NB");
                Bush5 = NBFBundle.LoadAsset<GameObject>("BushGreenE_NB");
                Bush6 = NBFBundle.LoadAsset<GameObject>("BushYellowA_NB");
                DeadBush1 = NBFBundle.LoadAsset<GameObject>("DeadBushA_NB");
                DeadBush2 = NBFBundle.LoadAsset<GameObject>("DeadBushB_NB");
                DeadBush3 = NBFBundle.LoadAsset<GameObject>("DeadBushC_NB");
                // SmallPine1 is used only in the Deep North list.
                SmallPine1 = NBFBundle.LoadAsset<GameObject>("SmallPineA_NB");
            }
            catch (System.Exception e)
            {
                // Runs before LoadRocks and LoadTrees, which are not affected by a failure here
                // because each loader has its own try.
                Logger.LogWarning($"Exception caught while loading Bush prefabs: {e}");
            }
        }

        /// <summary>
        /// Loads whole and fractured rocks in pairs. A Frac asset shares its whole rock's letter,
        /// so MossStoneC_NB pairs with MossStoneC_Frac_NB. Whole rocks go to vegetation lists;
        /// fractured ones go to AddFracturedRocks.
        /// </summary>
        private void LoadRocks()
        {
            try
            {
                MossRocks1 = NBFBundle.LoadAsset<GameObject>("MossRockA_NB");
                MossRocks2 = NBFBundle.LoadAsset<GameObject>("MossRockB_NB");
                MossStone1 = NBFBundle.LoadAsset<GameObject>("MossStoneA_NB");
                MossStone2 = NBFBundle.LoadAsset<GameObject>("MossStoneB_NB");
                MossStone3 = NBFBundle.LoadAsset<GameObject>("MossStoneC_NB");
                MossStone4 = NBFBundle.LoadAsset<GameObject>("MossStoneD_NB");
                MossStone5 = NBFBundle.LoadAsset<GameObject>("MossStoneE_NB");
                MossStone6 = NBFBundle.LoadAsset<GameObject>("MossStoneF_NB");
                // The fractured moss rocks load right after the whole ones, still inside the same
                // try.
                MossRocksFrac1 = NBFBundle.LoadAsset<GameObject>("MossRockA_Frac_NB");
                MossRocksFrac2 = NBFBundle.LoadAsset<GameObject>("MossRockB_Frac_NB");
                MossStoneFrac1 = NBFBundle.LoadAsset<GameObject>("MossStoneA_Frac_NB");
                MossStoneFrac2 = NBFBundle.LoadAsset<GameObject>("MossStoneB_Frac_NB");
                MossStoneFrac3 = NBFBundle.LoadAsset<GameObject>("MossStoneC_Frac_NB");
                MossStoneFrac4 = NBFBundle.LoadAsset<GameObject>("MossStoneD_Frac_NB");
                MossStoneFrac5 = NBFBundle.LoadAsset<GameObject>("MossStoneE_Frac_NB");
                MossStoneFrac6 = NBFBundle.LoadAsset<GameObject>("MossStoneF_Frac_NB");
                LavaRock1 = NBFBundle.LoadAsset<GameObject>("LavaStoneA_NB");
                LavaRock2 = NBFBundle.LoadAsset<GameObject>("LavaStoneB_NB");
                LavaRock3 = NBFBundle.LoadAsset<GameObject>("LavaStoneC_NB");
                LavaRock4 = NBFBundle.LoadAsset<GameObject>("LavaStoneD_NB");
                LavaRock5 = NBFBundle.LoadAsset<GameObject>("LavaStoneE_NB");
                LavaRock6 = NBFBundle.LoadAsset<GameObject>("LavaStoneF_NB");
                // The M fields load LavaRockF_NB and LavaRockG_NB, while LavaRock1 to LavaRock6
                // load LavaStoneA_NB to LavaStoneF_NB. Field and asset names use different letter
                // schemes here.
                LavaRockM1 = NBFBundle.LoadAsset<GameObject>("LavaRockF_NB");
                LavaRockM2 = NBFBundle.LoadAsset<GameObject>("LavaRockG_NB");
                LavaCliff1 = NBFBundle.LoadAsset<GameObject>("LavaCliffA_NB");
                LavaCliff2 = NBFBundle.LoadAsset<GameObject>("LavaCliffB_NB");
                LavaCliff3 = NBFBundle.LoadAsset<GameObject>("LavaCliffC_NB");
                LavaCliff4 = NBFBundle.LoadAsset<GameObject>("LavaCliffD_NB");
                LavaCliff5 = NBFBundle.LoadAsset<GameObject>("LavaCliffE_NB");
                LavaRockFrac1 = NBFBundle.LoadAsset<GameObject>("LavaStoneA_Frac_NB");
                LavaRockFrac2 = NBFBundle.LoadAsset<GameObject>("LavaStoneB_Frac_NB");
                LavaRockFrac3 = NBFBundle.LoadAsset<GameObject>("LavaStoneC_Frac_NB");
                LavaRockFrac4 = NBFBundle.LoadAsset<GameObject>("LavaStoneD_Frac_NB");
                LavaRockFrac5 = NBFBundle.LoadAsset<GameObject>("LavaStoneE_Frac_NB");
                LavaRockFrac6 = NBFBundle.LoadAsset<GameObject>("LavaStoneF_Frac_NB");
                LavaRockFracM1 = NBFBundle.LoadAsset<GameObject>("LavaRockF_Frac_NB");
                LavaRockFracM2 = NBFBundle.LoadAsset<GameObject>("LavaRockG_Frac_NB");
                LavaCliffFrac1 = NBFBundle.LoadAsset<GameObject>("LavaCliffA_Frac_NB");
                LavaCliffFrac2 = NBFBundle.LoadAsset<GameObject>("LavaCliffB_Frac_NB");
                LavaCliffFrac3 = NBFBundle.LoadAsset<GameObject>("LavaCliffC_Frac_NB");
                LavaCliffFrac4 = NBFBundle.LoadAsset<GameObject>("LavaCliffD_Frac_NB");
                LavaCliffFrac5 = NBFBundle.LoadAsset<GameObject>("LavaCliffE_Frac_NB");
                // The ice rocks A to G map to IceRock1 to IceRock7 in order, and the fractured
                // ones follow the same order.
                IceRock1 = NBFBundle.LoadAsset<GameObject>("IceRockA_NB");
                IceRock2 = NBFBundle.LoadAsset<GameObject>("IceRockB_NB");
                IceRock3 = NBFBundle.LoadAsset<GameObject>("IceRockC_NB");
                IceRock4 = NBFBundle.LoadAsset<GameObject>("IceRockD_NB");
                IceRock5 = NBFBundle.LoadAsset<GameObject>("IceRockE_NB");
                IceRock6 = NBFBundle.LoadAsset<GameObject>("IceRockF_NB");
                IceRock7 = NBFBundle.LoadAsset<GameObject>("IceRockG_NB");
                IceRockFrac1 = NBFBundle.LoadAsset<GameObject>("IceRockA_Frac_NB");
                IceRockFrac2 = NBFBundle.LoadAsset<GameObject>("IceRockB_Frac_NB");
                IceRockFrac3 = NBFBundle.LoadAsset<GameObject>("IceRockC_Frac_NB");
                IceRockFrac4 = NBFBundle.LoadAsset<GameObject>("IceRockD_Frac_NB");
                IceRockFrac5 = NBFBundle.LoadAsset<GameObject>("IceRockE_Frac_NB");
                IceRockFrac6 = NBFBundle.LoadAsset<GameObject>("IceRockF_Frac_NB");
                IceRockFrac7 = NBFBundle.LoadAsset<GameObject>("IceRockG_Frac_NB");
            }
            catch (System.Exception e)
            {
                // A failure here leaves later rock fields null. AddFracturedRocks then passes
                // those nulls to CustomPrefab, and whatever is thrown there is caught in that
                // method.
                Logger.LogWarning($"Exception caught while loading Rock prefabs: {e}");
            }
        }

        /// <summary>
        /// Loads the last group of prefabs and then releases the bundle, so it must remain the
        /// final loader Awake calls.
        /// </summary>
        private void LoadTrees()
        {
            try
            {
                // The hardwood and willow trees are placed only in the Mistlands list.
                HardwoodTree1 = NBFBundle.LoadAsset<GameObject>("HardWoodTreeA_NB");
                WillowTree1 = NBFBundle.LoadAsset<GameObject>("WillowTreeA_NB");
                PalmTree1 = NBFBundle.LoadAsset<GameObject>("PalmTreeTall_NB");
                Pine1 = NBFBundle.LoadAsset<GameObject>("PineA_NB");
                Pine2 = NBFBundle.LoadAsset<GameObject>("PineB_NB");
                Pine3 = NBFBundle.LoadAsset<GameObject>("PineC_NB");
                Pine4 = NBFBundle.LoadAsset<GameObject>("PineD_NB");
                // The two static pines load last in the bundle's lifetime.
                StaticPine1 = NBFBundle.LoadAsset<GameObject>("StaticPineTreeA_NB");
                StaticPine2 = NBFBundle.LoadAsset<GameObject>("StaticPineTreeB_NB");
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while loading Tree prefabs: {e}");
            }
            finally
            {
                // The finally block runs whether or not the loads above threw, and the
                // null-conditional skips Unload when LoadBundle never set the bundle.
                // Unload(false) releases the bundle but keeps every asset already loaded, so the
                // static fields stay valid; any LoadAsset after this point would fail.
                NBFBundle?.Unload(false);
            }
        }

        /// <summary>
        /// Places the twelve Plant prefabs as world vegetation, one biome each. Beet and garlic go
        /// to Black Forest; cucumber, potato and tomato to Meadows; pumpkin and radish to Swamp;
        /// corn, sunflower and wheat to Plains; cabbage and watermelon to Mistlands. All share
        /// altitude 1 to 65, tilt up to 30 and at most 2 groups of 1 to 5 plants, so a zone holds
        /// at most 10 of any one crop.
        /// </summary>
        private void AddVegetablePrefabs()
        {
            try
            {
                // The whole list is built before anything is added, so an exception while building
                // it skips all twelve vegetables, not just one.
                List<CustomVegetation> VegetableList = new List<CustomVegetation>
                {
                    new CustomVegetation(BeetPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.BlackForest,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(CabbagePlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(CornPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Plains,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(CucumberPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Meadows,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(GarlicPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.BlackForest,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(PotatoPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Meadows,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(PumpkinPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Swamp,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(RadishPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Swamp,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(SunflowerPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Plains,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(TomatoPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Meadows,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(WatermelonPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(WheatPlant, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 64,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Plains,
                        MinAltitude = 1,
                        MaxAltitude = 65,
                        MaxTilt = 30
                    })
                };
                // Each vegetation entry is added on its own, so if one AddCustomVegetation call
                // throws, the entries already added stay registered.
                foreach (var vegetation in VegetableList)
                {
                    // Registration with ZoneManager only queues the entry for zone generation, so
                    // zones generated before this change keep their old contents.
                    ZoneManager.Instance.AddCustomVegetation(vegetation);
                }
            }
            catch (System.Exception e)
            {
                // The message covers the whole list, so a failure gives no hint of which crop
                // caused it.
                Logger.LogWarning($"Exception caught while modifing adding NBF Vegetables: {e}");
            }
        }

        /// <summary>
        /// Points four of this plugin's pickables at prefabs fetched from PrefabManager under the
        /// names garlic, pumpkin, tomato and potato, so picking them yields those items instead of
        /// the bundle's own. It runs during Awake, so it can only reach prefabs PrefabManager
        /// returns at that moment.
        /// </summary>
        private void AddValharvestItems()
        {
            try
            {
                // The lookups use lowercase names, exactly as written here, and they differ from
                // the capitalised _SC names used in AddSupplyCrateItems.
                GameObject VHGarlic = PrefabManager.Instance.GetPrefab("garlic");
                GameObject GarlicPickable = PrefabManager.Instance.GetPrefab("Pickable_Garlic_NB");
                // Setting m_itemPrefab on the registered pickable affects every pickable spawned
                // from it afterwards. If the pickable lookup returns null, GetComponent throws and
                // the catch skips the remaining reassignments.
                GarlicPickable.GetComponent<Pickable>().m_itemPrefab = VHGarlic;

                GameObject VHPumpkin = PrefabManager.Instance.GetPrefab("pumpkin");
                GameObject PumpkinPickable = PrefabManager.Instance.GetPrefab("Pickable_Pumpkin_NB");
                PumpkinPickable.GetComponent<Pickable>().m_itemPrefab = VHPumpkin;

                GameObject VHTomato = PrefabManager.Instance.GetPrefab("tomato");
                GameObject TomatoPickable = PrefabManager.Instance.GetPrefab("Pickable_Tomato_NB");
                TomatoPickable.GetComponent<Pickable>().m_itemPrefab = VHTomato;

                GameObject VHPotato = PrefabManager.Instance.GetPrefab("potato");
                GameObject PotatoPickable = PrefabManager.Instance.GetPrefab("Pickable_Potato_NB");
                PotatoPickable.GetComponent<Pickable>().m_itemPrefab = VHPotato;
            }
            catch (System.Exception e)
            {
                // Reached when any lookup or component access fails; pickables reassigned before
                // that point keep their new item.
                Logger.LogWarning($"Exception caught while updating for ValHarvest: {e}");
            }
        }

        /// <summary>
        /// Points the cabbage, corn, cucumber and watermelon pickables at prefabs named with the
        /// _SC suffix. It does the same for potato, pumpkin and tomato only when ValharvestEnable
        /// is false.
        /// </summary>
        private void AddSupplyCrateItems()
        {
            try
            {
                // The four unconditional reassignments come first, so they are done even if a
                // later conditional one fails.
                GameObject SCCabbage = PrefabManager.Instance.GetPrefab("Cabbage_SC");
                GameObject CabbagePickable = PrefabManager.Instance.GetPrefab("Pickable_Cabbage_NB");
                CabbagePickable.GetComponent<Pickable>().m_itemPrefab = SCCabbage;

                GameObject SCCorn = PrefabManager.Instance.GetPrefab("Corn_SC");
                GameObject CornPickable = PrefabManager.Instance.GetPrefab("Pickable_Corn_NB");
                CornPickable.GetComponent<Pickable>().m_itemPrefab = SCCorn;

                GameObject SCCucumber = PrefabManager.Instance.GetPrefab("Cucumber_SC");
                GameObject CucumberPickable = PrefabManager.Instance.GetPrefab("Pickable_Cucumber_NB");
                CucumberPickable.GetComponent<Pickable>().m_itemPrefab = SCCucumber;

                GameObject SCWatermelon = PrefabManager.Instance.GetPrefab("Watermelon_SC");
                GameObject WatermelonPickable = PrefabManager.Instance.GetPrefab("Pickable_Watermelon_NB");
                WatermelonPickable.GetComponent<Pickable>().m_itemPrefab = SCWatermelon;

                // This branch runs only while ValharvestEnable is false, so it never overwrites
                // the assignments AddValharvestItems made just before it in Awake.
                if (!ValharvestEnable.Value)
                {
                    GameObject SCPotato = PrefabManager.Instance.GetPrefab("Potato_SC");
                    GameObject PotatoPickable = PrefabManager.Instance.GetPrefab("Pickable_Potato_NB");
                    PotatoPickable.GetComponent<Pickable>().m_itemPrefab = SCPotato;

                    GameObject SCPumpkin = PrefabManager.Instance.GetPrefab("Pumpkin_SC");
                    GameObject PumpkinPickable = PrefabManager.Instance.GetPrefab("Pickable_Pumpkin_NB");
                    PumpkinPickable.GetComponent<Pickable>().m_itemPrefab = SCPumpkin;

                    GameObject SCTomato = PrefabManager.Instance.GetPrefab("Tomato_SC");
                    GameObject TomatoPickable = PrefabManager.Instance.GetPrefab("Pickable_Tomato_NB");
                    TomatoPickable.GetComponent<Pickable>().m_itemPrefab = SCTomato;
                }
            }
            catch (System.Exception e)
            {
                // As in the other replacement step, earlier reassignments stay when a later one
                // throws.
                Logger.LogWarning($"Exception caught while updating for Supply Crates: {e}");
            }
        }

        /// <summary>
        /// Registers all 28 fractured rock variants with PrefabManager so they exist as named
        /// prefabs; unlike the whole rocks, none of them gets a placement config. The ice ones are
        /// added in the order 1, 3 to 7, then 2, which changes nothing because each registration
        /// stands alone.
        /// </summary>
        private void AddFracturedRocks()
        {
            try
            {
                // The true argument is the same fixReference flag used for the vegetables. A null
                // field from a failed LoadRocks reaches CustomPrefab unchanged, and if that
                // throws, every variant after it in this method is skipped.
                CustomPrefab MossRocksFrac1Prefab = new CustomPrefab(MossRocksFrac1, true);
                PrefabManager.Instance.AddPrefab(MossRocksFrac1Prefab);
                CustomPrefab MossRocksFrac2Prefab = new CustomPrefab(MossRocksFrac2, true);
                PrefabManager.Instance.AddPrefab(MossRocksFrac2Prefab);

                CustomPrefab LavaRockFrac1Prefab = new CustomPrefab(LavaRockFrac1, true);
                PrefabManager.Instance.AddPrefab(LavaRockFrac1Prefab);
                CustomPrefab LavaRockFrac2Prefab = new CustomPrefab(LavaRockFrac2, true);
                PrefabManager.Instance.AddPrefab(LavaRockFrac2Prefab);
                CustomPrefab LavaRockFrac3Prefab = new CustomPrefab(LavaRockFrac3, true);
                PrefabManager.Instance.AddPrefab(LavaRockFrac3Prefab);
                CustomPrefab LavaRockFrac4Prefab = new CustomPrefab(LavaRockFrac4, true);
                PrefabManager.Instance.AddPrefab(LavaRockFrac4Prefab);
                CustomPrefab LavaRockFrac5Prefab = new CustomPrefab(LavaRockFrac5, true);
                PrefabManager.Instance.AddPrefab(LavaRockFrac5Prefab);
                CustomPrefab LavaRockFrac6Prefab = new CustomPrefab(LavaRockFrac6, true);
                PrefabManager.Instance.AddPrefab(LavaRockFrac6Prefab);
                CustomPrefab LavaRockFracM1Prefab = new CustomPrefab(LavaRockFracM1, true);
                PrefabManager.Instance.AddPrefab(LavaRockFracM1Prefab);
                CustomPrefab LavaRockFracM2Prefab = new CustomPrefab(LavaRockFracM2, true);
                PrefabManager.Instance.AddPrefab(LavaRockFracM2Prefab);
                CustomPrefab LavaCliffFrac1Prefab = new CustomPrefab(LavaCliffFrac1, true);
                PrefabManager.Instance.AddPrefab(LavaCliffFrac1Prefab);
                CustomPrefab LavaCliffFrac2Prefab = new CustomPrefab(LavaCliffFrac2, true);
                PrefabManager.Instance.AddPrefab(LavaCliffFrac2Prefab);
                CustomPrefab LavaCliffFrac3Prefab = new CustomPrefab(LavaCliffFrac3, true);
                PrefabManager.Instance.AddPrefab(LavaCliffFrac3Prefab);
                CustomPrefab LavaCliffFrac4Prefab = new CustomPrefab(LavaCliffFrac4, true);
                PrefabManager.Instance.AddPrefab(LavaCliffFrac4Prefab);
                CustomPrefab LavaCliffFrac5Prefab = new CustomPrefab(LavaCliffFrac5, true);
                PrefabManager.Instance.AddPrefab(LavaCliffFrac5Prefab);

                CustomPrefab MossStoneFrac1Prefab = new CustomPrefab(MossStoneFrac1, true);
                PrefabManager.Instance.AddPrefab(MossStoneFrac1Prefab);
                CustomPrefab MossStoneFrac2Prefab = new CustomPrefab(MossStoneFrac2, true);
                PrefabManager.Instance.AddPrefab(MossStoneFrac2Prefab);
                CustomPrefab MossStoneFrac3Prefab = new CustomPrefab(MossStoneFrac3, true);
                PrefabManager.Instance.AddPrefab(MossStoneFrac3Prefab);
                CustomPrefab MossStoneFrac4Prefab = new CustomPrefab(MossStoneFrac4, true);
                PrefabManager.Instance.AddPrefab(MossStoneFrac4Prefab);
                CustomPrefab MossStoneFrac5Prefab = new CustomPrefab(MossStoneFrac5, true);
                PrefabManager.Instance.AddPrefab(MossStoneFrac5Prefab);
                CustomPrefab MossStoneFrac6Prefab = new CustomPrefab(MossStoneFrac6, true);
                PrefabManager.Instance.AddPrefab(MossStoneFrac6Prefab);

                // The ice variants are registered even while DeepNorthVegEnable is false.
                CustomPrefab IceRockFrac1Prefab = new CustomPrefab(IceRockFrac1, true);
                PrefabManager.Instance.AddPrefab(IceRockFrac1Prefab);
                CustomPrefab IceRockFrac3Prefab = new CustomPrefab(IceRockFrac3, true);
                PrefabManager.Instance.AddPrefab(IceRockFrac3Prefab);
                CustomPrefab IceRockFrac4Prefab = new CustomPrefab(IceRockFrac4, true);
                PrefabManager.Instance.AddPrefab(IceRockFrac4Prefab);
                CustomPrefab IceRockFrac5Prefab = new CustomPrefab(IceRockFrac5, true);
                PrefabManager.Instance.AddPrefab(IceRockFrac5Prefab);
                CustomPrefab IceRockFrac6Prefab = new CustomPrefab(IceRockFrac6, true);
                PrefabManager.Instance.AddPrefab(IceRockFrac6Prefab);
                CustomPrefab IceRockFrac7Prefab = new CustomPrefab(IceRockFrac7, true);
                PrefabManager.Instance.AddPrefab(IceRockFrac7Prefab);
                // IceRockFrac2 is registered last; keeping it after the others only matters if an
                // earlier line throws.
                CustomPrefab IceRockFrac2Prefab = new CustomPrefab(IceRockFrac2, true);
                PrefabManager.Instance.AddPrefab(IceRockFrac2Prefab);
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Fractured Rock prefabs: {e}");
            }
        }

        /// <summary>
        /// Handler for OnVanillaClutterAvailable that turns off four vanilla meadows clutter layers
        /// by name, so the grass from AddMeadowsClutter replaces them. Each lookup is checked
        /// separately, so one missing name only logs a message and the others are still disabled.
        /// </summary>
        private void DisableMeadowsClutter()
        {
            try
            {
                // GetClutter looks the layer up by the exact string shown, so these names must
                // match the game's clutter entries character for character.
                ClutterSystem.Clutter GreenGrass = ZoneManager.Instance.GetClutter("grass green");
                if (GreenGrass != null)
                {
                    // Only the enabled flag changes; the clutter entry stays in the list and can
                    // still be found by name.
                    GreenGrass.m_enabled = false;
                }
                else { Logger.LogMessage($"green grass not found"); }

                ClutterSystem.Clutter GreenGrassShort = ZoneManager.Instance.GetClutter("grass green short");
                if (GreenGrassShort != null)
                {
                    GreenGrassShort.m_enabled = false;
                }
                else { Logger.LogMessage($"green grass short not found"); }

                ClutterSystem.Clutter MeadowsShrubs = ZoneManager.Instance.GetClutter("meadows shrubs");
                if (MeadowsShrubs != null)
                {
                    MeadowsShrubs.m_enabled = false;
                }
                else { Logger.LogMessage($"meadows shrubs not found"); }

                // The layer is named meadows ormbunke in the game's list; the variable name
                // MeadowsFerns is only a local label.
                ClutterSystem.Clutter MeadowsFerns = ZoneManager.Instance.GetClutter("meadows ormbunke");
                if (MeadowsFerns != null)
                {
                    MeadowsFerns.m_enabled = false;
                }
                else { Logger.LogMessage($"meadows ormbunke not found"); }
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while modifing Meadows Clutter: {e}");
            }
        }

        /// <summary>
        /// Handler for OnVanillaClutterAvailable that turns off four vanilla Black Forest layers by
        /// name, with the same per-entry null check and log as the meadows handler.
        /// </summary>
        private void DisableBlackForestClutter()
        {
            try
            {
                // A missing entry logs a message and leaves the rest of the method to run.
                ClutterSystem.Clutter ForestShrubs = ZoneManager.Instance.GetClutter("forest shrubs large");
                if (ForestShrubs != null)
                {
                    ForestShrubs.m_enabled = false;
                }
                else { Logger.LogMessage($"forest shrubs large not found"); }

                ClutterSystem.Clutter ForestGroundBrown = ZoneManager.Instance.GetClutter("forest groundcover short brown");
                if (ForestGroundBrown != null)
                {
                    ForestGroundBrown.m_enabled = false;
                }
                else { Logger.LogMessage($"forest groundcover short brown not found"); }

                // Forest groundcover and forest groundcover short brown are separate entries, so
                // both must be disabled to clear that ground layer.
                ClutterSystem.Clutter ForestGround = ZoneManager.Instance.GetClutter("forest groundcover");
                if (ForestGround != null)
                {
                    ForestGround.m_enabled = false;
                }
                else { Logger.LogMessage($"forest groundcover not found"); }

                ClutterSystem.Clutter DeepForestFerns = ZoneManager.Instance.GetClutter("deepforest ormbunke");
                if (DeepForestFerns != null)
                {
                    DeepForestFerns.m_enabled = false;
                }
                else { Logger.LogMessage($"deepforest ormbunke not found"); }
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while modifing Black Forest Clutter: {e}");
            }
        }

        /// <summary>
        /// Handler for OnVanillaClutterAvailable that disables two named swamp layers, each with
        /// its own null check.
        /// </summary>
        private void DisableSwampClutter()
        {
            try
            {
                ClutterSystem.Clutter SwampGrass = ZoneManager.Instance.GetClutter("swampgrass");
                if (SwampGrass != null)
                {
                    SwampGrass.m_enabled = false;
                }
                else { Logger.LogMessage($"swampgrass not found"); }

                // The name starts with a capital M, unlike the other names looked up here, and
                // GetClutter receives it exactly as written.
                ClutterSystem.Clutter MarshFerns = ZoneManager.Instance.GetClutter("Marsh ormbunke");
                if (MarshFerns != null)
                {
                    MarshFerns.m_enabled = false;
                }
                else { Logger.LogMessage($"Marsh ormbunke not found"); }
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while modifing Swamp Clutter: {e}");
            }
        }

        /// <summary>
        /// Handler for OnVanillaClutterAvailable that disables the two vanilla plains grass layers
        /// by name.
        /// </summary>
        private void DisablePlainsClutter()
        {
            try
            {
                ClutterSystem.Clutter HeathGrass = ZoneManager.Instance.GetClutter("heath grass");
                if (HeathGrass != null)
                {
                    HeathGrass.m_enabled = false;
                }
                else { Logger.LogMessage($"heath grass not found"); }

                // The second plains layer is looked up separately, so it is still disabled if the
                // first lookup returns null.
                ClutterSystem.Clutter HeathGrassGreen = ZoneManager.Instance.GetClutter("heath grass green");
                if (HeathGrassGreen != null)
                {
                    HeathGrassGreen.m_enabled = false;
                }
                else { Logger.LogMessage($"heath grass green not found"); }
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while modifing Plains Clutter: {e}");
            }
        }

        /// <summary>
        /// Shore stones lie in a narrow band around the waterline, altitude -0.5 to 1.5, in most
        /// biomes through one AnyBiomeOf mask. Their amounts are fixed; there is no setting for them.
        /// </summary>
        private void AddShoreClutter()
        {
            try
            {
                // The mask combines Meadows, Black Forest, Swamp, Plains and Mistlands. Mountain,
                // Deep North and Ash Lands are left out, so those biomes get no shore stones.
                Biome ShoreBiomes = ZoneManager.AnyBiomeOf(Heightmap.Biome.Meadows, Heightmap.Biome.BlackForest,
                    Heightmap.Biome.Swamp, Heightmap.Biome.Plains, Heightmap.Biome.Mistlands);
                List<CustomClutter> ShoreClutterList = new List<CustomClutter>();

                // Stones1c gets 20 per zone and Stones2c gets 10. With scales from 0.8 to 1.2,
                // each stone is at most 20 percent smaller or larger than its prefab.
                CustomClutter ShoreClut0A = new CustomClutter(Stones1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = ShoreBiomes,
                    Instanced = false,
                    Amount = 20,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.8f,
                    ScaleMax = 1.2f,
                    MaxTilt = 30,
                    MinAltitude = -0.5f,
                    MaxAltitude = 1.5f,
                    TerrainTilt = true
                });
                ShoreClutterList.Add(ShoreClut0A);

                // The second stone type shares every setting with the first except prefab and
                // count.
                CustomClutter ShoreClut0B = new CustomClutter(Stones2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = ShoreBiomes,
                    Instanced = false,
                    Amount = 10,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.8f,
                    ScaleMax = 1.2f,
                    MaxTilt = 30,
                    MinAltitude = -0.5f,
                    MaxAltitude = 1.5f,
                    TerrainTilt = true
                });
                ShoreClutterList.Add(ShoreClut0B);

                // The stones are added only after both entries are built, so if the second
                // constructor throws, neither stone is registered.
                foreach (var clutter in ShoreClutterList)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }

            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Shore Clutter: {e}");
            }
        }

        /// <summary>
        /// Puts coral and seaweed underwater off Meadows shores. Altitude -10 to -1 keeps them
        /// below the surface, and OceanDepthCheck with depth 1 to 10 limits them to shallow water.
        /// Each clutter is added as soon as it is built, so a failure on one leaves the earlier
        /// ones registered.
        /// </summary>
        private void AddClutterCoast()
        {
            try
            {
                // MaxTilt is 60 here, twice the land clutter's 30, which lets coral and seaweed
                // cover steeper seabed.
                CustomClutter CoralClutter1 = new CustomClutter(Coral1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = Coral1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.9f,
                    ScaleMax = 1.3f,
                    MaxTilt = 60,
                    MinAltitude = -10f,
                    MaxAltitude = -1f,
                    OceanDepthCheck = true,
                    MinOceanDepth = 1f,
                    MaxOceanDepth = 10f,
                    TerrainTilt = true
                });
                ZoneManager.Instance.AddCustomClutter(CoralClutter1);

                // Same settings as the first coral, with its own amount entry.
                CustomClutter CoralClutter2 = new CustomClutter(Coral2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = Coral2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.9f,
                    ScaleMax = 1.3f,
                    MaxTilt = 60,
                    MinAltitude = -10f,
                    MaxAltitude = -1f,
                    OceanDepthCheck = true,
                    MinOceanDepth = 1f,
                    MaxOceanDepth = 10f,
                    TerrainTilt = true
                });
                ZoneManager.Instance.AddCustomClutter(CoralClutter2);

                // The seaweed uses the same underwater band and depth check; only the prefab and
                // the Seaweed1V amount differ.
                CustomClutter SeaweedClutter1 = new CustomClutter(Seaweed1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = Seaweed1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.9f,
                    ScaleMax = 1.3f,
                    MaxTilt = 60,
                    MinAltitude = -10f,
                    MaxAltitude = -1f,
                    OceanDepthCheck = true,
                    MinOceanDepth = 1f,
                    MaxOceanDepth = 10f,
                    TerrainTilt = true
                });
                ZoneManager.Instance.AddCustomClutter(SeaweedClutter1);

                CustomClutter SeaweedClutter2 = new CustomClutter(Seaweed2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = Seaweed2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.9f,
                    ScaleMax = 1.3f,
                    MaxTilt = 60,
                    MinAltitude = -10f,
                    MaxAltitude = -1f,
                    OceanDepthCheck = true,
                    MinOceanDepth = 1f,
                    MaxOceanDepth = 10f,
                    TerrainTilt = true
                });
                ZoneManager.Instance.AddCustomClutter(SeaweedClutter2);
            }

            catch (System.Exception e)
            {
                // Reached on any failure among the four coast entries; any entry added before it
                // stays.
                Logger.LogWarning($"Exception caught while adding Coastal Clutter: {e}");
            }
        }

        /// <summary>
        /// Adds one weed layer to Swamp and Mistlands through a single AnyBiomeOf mask, with Weed1V
        /// setting the per-zone count.
        /// </summary>
        private void AddWeedClutter()
        {
            try
            {
                List<CustomClutter> WeedClutterList = new List<CustomClutter>();

                // Minimum altitude 0.15 is below the 0.5 used by most flowers, so weeds reach
                // closer to the waterline. TerrainTilt is not set here, unlike the grass layers.
                CustomClutter WeedClut0A = new CustomClutter(Weed1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.Swamp, Heightmap.Biome.Mistlands),
                    Instanced = false,
                    Amount = Weed1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1.0f,
                    MaxTilt = 30,
                    MinAltitude = 0.15f,
                    MaxAltitude = 1000f
                });
                WeedClutterList.Add(WeedClut0A);

                foreach (var clutter in WeedClutterList)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }

            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Shore Clutter: {e}");
            }
        }

        /// <summary>
        /// Builds 21 flower clutters, three or four per biome across Meadows, Black Forest, Swamp,
        /// Mountain, Plains and Mistlands, and adds them together at the end. The first entry of
        /// each biome uses scale 0.5 to 1.0 and the rest 0.85 to 1.25. Amounts follow Flower1V to
        /// Flower21V in order, while the prefab for each slot follows its own pattern.
        /// </summary>
        private void AddFlowerClutter()
        {
            try
            {
                // Collecting everything first means an exception on any of the 21 constructors
                // skips the whole flower pass.
                List<CustomClutter> FlowerClutterList = new List<CustomClutter>();

                // The first Meadows flower pairs Flower1c with Flower1V and uses the smaller scale
                // band, 0.5 to 1.0.
                CustomClutter FlowerClut0A = new CustomClutter(Flower1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = Flower1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1.0f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut0A);

                // Here the numbering splits: Flower2V drives Flower23c, not Flower2c, which is
                // used for Black Forest instead.
                CustomClutter FlowerClut0B = new CustomClutter(Flower23c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = Flower2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut0B);

                CustomClutter FlowerClut0C = new CustomClutter(Flower24c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = Flower3V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut0C);

                CustomClutter FlowerClut0D = new CustomClutter(Flower15c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = Flower4V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut0D);

                // Black Forest opens with Flower2c at the smaller scale band, driven by Flower5V.
                CustomClutter FlowerClut1A = new CustomClutter(Flower2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = Flower5V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1.0f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut1A);

                CustomClutter FlowerClut1B = new CustomClutter(Flower19c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = Flower6V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut1B);

                CustomClutter FlowerClut1C = new CustomClutter(Flower20c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = Flower7V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut1C);

                // Swamp flowers start at altitude 0.15 instead of 0.5.
                CustomClutter FlowerClut2A = new CustomClutter(Flower3c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = Flower8V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1.0f,
                    MaxTilt = 30,
                    MinAltitude = 0.15f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut2A);

                CustomClutter FlowerClut2B = new CustomClutter(Flower10c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = Flower9V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.15f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut2B);

                // The last two swamp flowers go down to altitude 0.0, lower than any other flower
                // in this method.
                CustomClutter FlowerClut2C = new CustomClutter(Flower13c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = Flower10V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.0f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut2C);

                CustomClutter FlowerClut2D = new CustomClutter(Flower14c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = Flower11V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.0f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut2D);

                // Mountain flowers use the standard 0.5 minimum altitude and no altitude cap below
                // 1000.
                CustomClutter FlowerClut3A = new CustomClutter(Flower4c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mountain,
                    Instanced = false,
                    Amount = Flower12V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1.0f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut3A);

                CustomClutter FlowerClut3B = new CustomClutter(Flower21c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mountain,
                    Instanced = false,
                    Amount = Flower13V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut3B);

                CustomClutter FlowerClut3C = new CustomClutter(Flower22c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mountain,
                    Instanced = false,
                    Amount = Flower14V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut3C);

                // Plains pairs Flower5c, Flower17c, Flower18c and Flower16c with Flower15V to
                // Flower18V in that order.
                CustomClutter FlowerClut4A = new CustomClutter(Flower5c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = Flower15V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1.0f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut4A);

                CustomClutter FlowerClut4B = new CustomClutter(Flower17c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = Flower16V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut4B);

                CustomClutter FlowerClut4C = new CustomClutter(Flower18c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = Flower17V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut4C);

                CustomClutter FlowerClut4D = new CustomClutter(Flower16c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = Flower18V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut4D);

                // Mistlands pairs Flower8c, Flower11c and Flower12c with Flower19V to Flower21V.
                CustomClutter FlowerClut5A = new CustomClutter(Flower8c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = Flower19V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1.0f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut5A);

                CustomClutter FlowerClut5B = new CustomClutter(Flower11c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = Flower20V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut5B);

                CustomClutter FlowerClut5C = new CustomClutter(Flower12c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = Flower21V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                FlowerClutterList.Add(FlowerClut5C);

                // All 21 are added only here, after every entry has been built.
                foreach (var clutter in FlowerClutterList)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }

            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Shore Clutter: {e}");
            }
        }

        /// <summary>
        /// Seven grass layers with identical placement that differ only in prefab and amount:
        /// Meadows only, altitude 0.4 to 1000, tilt up to 30, scale 1 to 1.75, aligned to the
        /// terrain.
        /// </summary>
        private void AddMeadowsClutter()
        {
            try
            {
                // The list is filled first and registered in one loop at the end, so one failing
                // constructor means no meadows grass is added at all.
                List<CustomClutter> MeadowsClutterList = new List<CustomClutter>();

                // TerrainTilt makes each clump follow the slope; MaxTilt 30 keeps them off steeper
                // ground.
                CustomClutter MeadowsClut0A = new CustomClutter(Grass1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = MeadowsGrass1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 1.75f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                MeadowsClutterList.Add(MeadowsClut0A);

                CustomClutter MeadowsClut0B = new CustomClutter(Grass2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = MeadowsGrass2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 1.75f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                MeadowsClutterList.Add(MeadowsClut0B);

                CustomClutter MeadowsClut0C = new CustomClutter(Grass3c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = MeadowsGrass3V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 1.75f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                MeadowsClutterList.Add(MeadowsClut0C);

                CustomClutter MeadowsClut0D = new CustomClutter(Grass4c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = MeadowsGrass4V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 1.75f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                MeadowsClutterList.Add(MeadowsClut0D);

                // This layer carries the 350 default, most of the meadows cover.
                CustomClutter MeadowsClut0E = new CustomClutter(Grass5c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = MeadowsGrass5V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 1.75f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                MeadowsClutterList.Add(MeadowsClut0E);

                CustomClutter MeadowsClut0F = new CustomClutter(Grass6c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = MeadowsGrass6V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 1.75f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                MeadowsClutterList.Add(MeadowsClut0F);

                CustomClutter MeadowsClut0G = new CustomClutter(Grass7c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = MeadowsGrass7V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 1.75f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                MeadowsClutterList.Add(MeadowsClut0G);

                // Registration order here sets no priority; each layer is placed from its own
                // Amount.
                foreach (var clutter in MeadowsClutterList)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }

            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Meadows Clutter: {e}");
            }
        }
        /// <summary>
        /// Nineteen Black Forest layers with tilt limited to 25 rather than 30. Ivy and the large
        /// fern use scale 1 to 1.75, the four ferns 1.25 to 2, and all grass, plant, shaggy, lily
        /// and ground layers 1 to 2.5.
        /// </summary>
        private void AddBlackForestClutter()
        {
            try
            {
                List<CustomClutter> BlackForestClutterList = new List<CustomClutter>();

                // Ivy defaults to 100 per zone, one of the denser Black Forest layers.
                CustomClutter BlackForestClut0A = new CustomClutter(ForestIvy1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFIvy1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 1.75f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut0A);

                CustomClutter BlackForestClut0B = new CustomClutter(Ferns1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFFerns1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 1.75f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut0B);

                // The four fern layers are the only ones here with a 1.25 minimum scale, so they
                // are never smaller than 1.25 times their prefab.
                CustomClutter BlackForestClut1A = new CustomClutter(Fern1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFFern1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1.25f,
                    ScaleMax = 2f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut1A);

                CustomClutter BlackForestClut1B = new CustomClutter(Fern2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFFern2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1.25f,
                    ScaleMax = 2f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut1B);

                CustomClutter BlackForestClut1C = new CustomClutter(Fern3c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFFern3V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1.25f,
                    ScaleMax = 2f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut1C);

                CustomClutter BlackForestClut1D = new CustomClutter(Fern4c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFFern4V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1.25f,
                    ScaleMax = 2f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut1D);

                // From the grasses onward, every layer shares the widest scale band, 1 to 2.5.
                CustomClutter BlackForestClut2A = new CustomClutter(ForestGrass1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFGrass1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2A);

                CustomClutter BlackForestClut2B = new CustomClutter(ForestGrass2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFGrass2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2B);

                CustomClutter BlackForestClut2C = new CustomClutter(ForestGrass3c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFGrass3V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2C);

                CustomClutter BlackForestClut2D = new CustomClutter(ForestGrass4c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFGrass4V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2D);

                CustomClutter BlackForestClut2E = new CustomClutter(ForestPlant1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFPlant1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2E);

                CustomClutter BlackForestClut2F = new CustomClutter(ForestPlant2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFPlant2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2F);

                CustomClutter BlackForestClut2G = new CustomClutter(ForestPlant3c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFPlant3V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2G);

                CustomClutter BlackForestClut2H = new CustomClutter(ForestPlant4c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFPlant4V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2H);

                CustomClutter BlackForestClut2I = new CustomClutter(ForestShaggy1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFShaggy1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2I);

                CustomClutter BlackForestClut2J = new CustomClutter(ForestShaggy2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFShaggy2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2J);

                CustomClutter BlackForestClut2K = new CustomClutter(ForestLily1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFLily1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2K);

                // The two ground layers are the densest Black Forest layers, 150 and 175 per zone
                // by default.
                CustomClutter BlackForestClut2L = new CustomClutter(ForestGround1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFGround1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2L);

                CustomClutter BlackForestClut2M = new CustomClutter(ForestGround2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = BFGround2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 25,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                BlackForestClutterList.Add(BlackForestClut2M);

                // All nineteen are registered here, after the whole list has been built.
                foreach (var clutter in BlackForestClutterList)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }

            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Black Forest Clutter: {e}");
            }
        }

        /// <summary>
        /// Six swamp layers. The two grasses sit at altitude 0.05 to 100 with scale 0.85 to 1.75;
        /// the four plants sit at -0.1 to 10 with scale 1.5 to 3, so they can stand just below the
        /// waterline.
        /// </summary>
        private void AddSwampClutter()
        {
            try
            {
                List<CustomClutter> SwampClutterList = new List<CustomClutter>();

                // The 0.05 minimum keeps swamp grass just above water level, where the plants
                // below reach slightly under it.
                CustomClutter SwampClut0A = new CustomClutter(SwampGrass1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = SwampGrass1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.75f,
                    MaxTilt = 30,
                    MinAltitude = 0.05f,
                    MaxAltitude = 100f,
                    TerrainTilt = true
                });
                SwampClutterList.Add(SwampClut0A);

                CustomClutter SwampClut0B = new CustomClutter(SwampGrass2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = SwampGrass2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.75f,
                    MaxTilt = 30,
                    MinAltitude = 0.05f,
                    MaxAltitude = 100f,
                    TerrainTilt = true
                });
                SwampClutterList.Add(SwampClut0B);

                // The plants' altitude band, -0.1 to 10, is far narrower than the grasses' 0.05 to
                // 100, keeping them near the water's edge.
                CustomClutter SwampClut1A = new CustomClutter(SwampPlant1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = SwampPlant1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1.5f,
                    ScaleMax = 3f,
                    MaxTilt = 30,
                    MinAltitude = -0.1f,
                    MaxAltitude = 10f,
                    TerrainTilt = true
                });
                SwampClutterList.Add(SwampClut1A);

                CustomClutter SwampClut1B = new CustomClutter(SwampPlant2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = SwampPlant2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1.5f,
                    ScaleMax = 3f,
                    MaxTilt = 30,
                    MinAltitude = -0.1f,
                    MaxAltitude = 10f,
                    TerrainTilt = true
                });
                SwampClutterList.Add(SwampClut1B);

                CustomClutter SwampClut1C = new CustomClutter(SwampPlant3c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = SwampPlant3V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1.5f,
                    ScaleMax = 3f,
                    MaxTilt = 30,
                    MinAltitude = -0.1f,
                    MaxAltitude = 10f,
                    TerrainTilt = true
                });
                SwampClutterList.Add(SwampClut1C);

                CustomClutter SwampClut1D = new CustomClutter(SwampPlant4c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = SwampPlant4V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1.5f,
                    ScaleMax = 3f,
                    MaxTilt = 30,
                    MinAltitude = -0.1f,
                    MaxAltitude = 10f,
                    TerrainTilt = true
                });
                SwampClutterList.Add(SwampClut1D);

                foreach (var clutter in SwampClutterList)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }

            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Shore Clutter: {e}");
            }
        }

        /// <summary>
        /// Four plains grass layers with identical placement: altitude 0.4 to 1000, tilt up to 30,
        /// scale 1 to 2.5, aligned to the terrain.
        /// </summary>
        private void AddPlainsClutter()
        {
            try
            {
                List<CustomClutter> PlainsClutterList = new List<CustomClutter>();

                // With the defaults the four layers add 150, 15, 50 and 100 pieces per zone.
                CustomClutter PlainsClut0A = new CustomClutter(PlainsGrass1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = PlainsGrass1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                PlainsClutterList.Add(PlainsClut0A);

                CustomClutter PlainsClut0B = new CustomClutter(PlainsGrass2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = PlainsGrass2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                PlainsClutterList.Add(PlainsClut0B);

                CustomClutter PlainsClut1A = new CustomClutter(PlainsGrass3c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = PlainsGrass3V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                PlainsClutterList.Add(PlainsClut1A);

                CustomClutter PlainsClut1B = new CustomClutter(PlainsGrass4c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = PlainsGrass4V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 1f,
                    ScaleMax = 2.5f,
                    MaxTilt = 30,
                    MinAltitude = 0.4f,
                    MaxAltitude = 1000f,
                    TerrainTilt = true
                });
                PlainsClutterList.Add(PlainsClut1B);

                foreach (var clutter in PlainsClutterList)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }

            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Plains Clutter: {e}");
            }
        }

        /// <summary>
        /// Each of the four Mistlands clutters takes its amount from its own MistlandsClutterNV setting.
        /// </summary>
        private void AddMistlandsClutter()
        {
            // Each layer is added right after it is built, so a failure leaves the layers before
            // it registered.
            try
            {
                // The four Mistlands layers differ only in prefab, amount and scale range: 0.7 to
                // 1.1, 0.5 to 1.1, 0.7 to 1.2 and 0.6 to 1.1.
                CustomClutter MistlandsClutter0A = new CustomClutter(Mistlands1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = MistlandsClutter1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.7f,
                    ScaleMax = 1.1f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(MistlandsClutter0A);

                // This layer has the lowest minimum scale of the four, 0.5.
                CustomClutter MistlandsClutter0B = new CustomClutter(Mistlands2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = MistlandsClutter2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1.1f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(MistlandsClutter0B);

                CustomClutter MistlandsClutter0C = new CustomClutter(Mistlands3c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = MistlandsClutter3V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.7f,
                    ScaleMax = 1.2f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(MistlandsClutter0C);

                CustomClutter MistlandsClutter0D = new CustomClutter(Mistlands4c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = MistlandsClutter4V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.6f,
                    ScaleMax = 1.1f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(MistlandsClutter0D);
            }

            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while loading Mistlands Clutter: {e}");
            }
        }

        /// <summary>
        /// Nettles, gympie and poison ivy are the hostile plants, placed in most biomes through one
        /// AnyBiomeOf mask.
        /// </summary>
        private void AddMiscVegetation()
        {
            try
            {
                // The same five-biome mask as the shore stones, rebuilt here as a local.
                Biome MiscBiomes = ZoneManager.AnyBiomeOf(Heightmap.Biome.Meadows, Heightmap.Biome.BlackForest,
                    Heightmap.Biome.Swamp, Heightmap.Biome.Plains, Heightmap.Biome.Mistlands);
                // Nettle1 and Nettle3 allow up to 2 groups of 1 to 4, so at most 8 per zone.
                // Nettle2 allows 1 group of 1 to 2, so at most 2 per zone. All stay between
                // altitude 1 and 1000.
                List<CustomVegetation> MiscVegList = new List<CustomVegetation>
                {
                    new CustomVegetation(Nettle1, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 4,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.2f,
                        Biome = MiscBiomes,
                        MinAltitude = 1,
                        MaxAltitude = 1000,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(Nettle2, true, new VegetationConfig
                    {
                        Max = 1,
                        GroupSizeMin = 1,
                        GroupSizeMax = 2,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.2f,
                        Biome = MiscBiomes,
                        MinAltitude = 1,
                        MaxAltitude = 1000,
                        MaxTilt = 30
                    }),
                    new CustomVegetation(Nettle3, true, new VegetationConfig
                    {
                        Max = 2,
                        GroupSizeMin = 1,
                        GroupSizeMax = 4,
                        GroupRadius = 5,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.2f,
                        Biome = MiscBiomes,
                        MinAltitude = 1,
                        MaxAltitude = 1000,
                        MaxTilt = 30
                    })
                };
                // Each entry is added separately, so a failure on one leaves the earlier hostile
                // plants registered.
                foreach (var vegetation in MiscVegList)
                {
                    ZoneManager.Instance.AddCustomVegetation(vegetation);
                }
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Misc Vegetation: {e}");
            }
        }

        /// <summary>
        /// Places sixteen Mistlands entries: two moss rocks, six moss stones, six bushes and two
        /// trees, all with group radius 64 and block checking. The rocks are sunk 0.1 into the
        /// ground; bushes and trees keep the default offset.
        /// </summary>
        private void AddMistlandVegetation()
        {
            try
            {
                // Trees allow the largest groups, 3 to 10, with up to 7 hardwood and 8 willow
                // groups per zone. The willow alone allows tilt up to 40.
                List<CustomVegetation> MistlandVegList = new List<CustomVegetation>
                {

            new CustomVegetation(MossRocks1, true, new VegetationConfig 
            { 
                Max = 5,
                GroupSizeMin = 1,
                GroupSizeMax = 5,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 0.9f,
                ScaleMax = 1.3f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                GroundOffset = -0.1f,
                MaxTilt = 30
            }),
                 new CustomVegetation(MossRocks2, true, new VegetationConfig 
            { 
                Max = 5,
                GroupSizeMin = 1,
                GroupSizeMax = 5,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 0.9f,
                ScaleMax = 1.3f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                GroundOffset = -0.1f,
                MaxTilt = 30
            }),
                 new CustomVegetation(MossStone1, true, new VegetationConfig 
            { 
                Max = 3,
                GroupSizeMin = 1,
                GroupSizeMax = 3,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.1f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                GroundOffset = -0.1f,
                MaxTilt = 30
            }),
                 new CustomVegetation(MossStone2, true, new VegetationConfig 
            { 
                Max = 3,
                GroupSizeMin = 1,
                GroupSizeMax = 3,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.1f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                GroundOffset = -0.1f,
                MaxTilt = 30
            }),
                 new CustomVegetation(MossStone3, true, new VegetationConfig 
            { 
                Max = 3,
                GroupSizeMin = 1,
                GroupSizeMax = 3,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.1f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                GroundOffset = -0.1f,
                MaxTilt = 30
            }),
                 new CustomVegetation(MossStone4, true, new VegetationConfig 
            { 
                Max = 3,
                GroupSizeMin = 1,
                GroupSizeMax = 3,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.1f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                GroundOffset = -0.1f,
                MaxTilt = 30
            }),
                 new CustomVegetation(MossStone5, true, new VegetationConfig 
            { 
                Max = 3,
                GroupSizeMin = 1,
                GroupSizeMax = 3,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.1f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                GroundOffset = -0.1f,
                MaxTilt = 30
            }),
                 new CustomVegetation(MossStone6, true, new VegetationConfig 
            { 
                Max = 3,
                GroupSizeMin = 1,
                GroupSizeMax = 3,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.1f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                GroundOffset = -0.1f,
                MaxTilt = 30
            }),

                 new CustomVegetation(Bush1, true, new VegetationConfig 
            { 
                Max = 7,
                GroupSizeMin = 2,
                GroupSizeMax = 5,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.0f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                MaxTilt = 30
            }),
                 new CustomVegetation(Bush2, true, new VegetationConfig 
            { 
                Max = 7,
                GroupSizeMin = 2,
                GroupSizeMax = 5,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.0f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                MaxTilt = 30
            }),
                 new CustomVegetation(Bush3, true, new VegetationConfig 
            { 
                Max = 7,
                GroupSizeMin = 2,
                GroupSizeMax = 5,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.0f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                MaxTilt = 30
            }),
                 new CustomVegetation(Bush4, true, new VegetationConfig 
            { 
                Max = 7,
                GroupSizeMin = 2,
                GroupSizeMax = 5,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.0f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                MaxTilt = 30
            }),
                 new CustomVegetation(Bush5, true, new VegetationConfig 
            { 
                Max = 7,
                GroupSizeMin = 2,
                GroupSizeMax = 5,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.0f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                MaxTilt = 30
            }),
                 new CustomVegetation(Bush6, true, new VegetationConfig 
            { 
                Max = 7,
                GroupSizeMin = 2,
                GroupSizeMax = 5,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 1.0f,
                ScaleMax = 1.4f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                MaxTilt = 30
            }),

                 new CustomVegetation(HardwoodTree1, true, new VegetationConfig 
            { 
                Max = 7,
                GroupSizeMin = 3,
                GroupSizeMax = 10,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 0.9f,
                ScaleMax = 1.3f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                MaxTilt = 30,
            }),
                 new CustomVegetation(WillowTree1, true, new VegetationConfig 
            { 
                Max = 8,
                GroupSizeMin = 3,
                GroupSizeMax = 10,
                GroupRadius = 64,
                BlockCheck = true,
                ScaleMin = 0.9f,
                ScaleMax = 1.3f,
                Biome = Heightmap.Biome.Mistlands,
                MinAltitude = 1,
                MaxAltitude = 1000,
                MaxTilt = 40,
            })

                };
                // The entries are added in list order; a failure partway through keeps those
                // already added.
                foreach (var vegetation in MistlandVegList)
                {
                    ZoneManager.Instance.AddCustomVegetation(vegetation);
                }
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Mistlands Vegetation: {e}");
            }
        }
        /// <summary>
        /// Adds a single winter grass layer to the Deep North, with its count from
        /// DeepNorthGrass1V.
        /// </summary>
        private void AddDeepNorthClutter()
        {
            try
            {
                // The altitude band, 0.5 to 1000, and tilt limit 30 match the Mistlands and Ash
                // Lands ground clutter.
                CustomClutter DeepNorth0A = new CustomClutter(DeepNorth1c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.DeepNorth,
                    Instanced = false,
                    Amount = DeepNorthGrass1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.7f,
                    ScaleMax = 1.2f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(DeepNorth0A);
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Deep North Clutter: {e}");
            }
        }
        /// <summary>
        /// Places fourteen Deep North entries: seven ice rocks at one per zone sunk 2 units,
        /// SmallPine1 in groups of up to 2, four pines spawning singly, and two static pines sunk 1
        /// unit up to altitude 100.
        /// </summary>
        private void AddDeepNorthVegetation()
        {
            try
            {
                // The ice rocks start at altitude 0, lower than the pines' 1, and allow tilt up to
                // 40 against 30 for the trees.
                List<CustomVegetation> DeepNorthVegList = new List<CustomVegetation>
                    {
                        new CustomVegetation(IceRock1, true, new VegetationConfig
                        {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.4f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 0,
                            MaxAltitude = 1000,
                            GroundOffset = -2,
                            MaxTilt = 40
                        }),
                        new CustomVegetation(IceRock2, true, new VegetationConfig
                        {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.4f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 0,
                            MaxAltitude = 1000,
                            GroundOffset = -2,
                            MaxTilt = 40
                        }),
                        new CustomVegetation(IceRock3, true, new VegetationConfig
                        {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.4f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 0,
                            MaxAltitude = 1000,
                            GroundOffset = -2,
                            MaxTilt = 40
                        }),
                        new CustomVegetation(IceRock4, true, new VegetationConfig
                        {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.4f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 0,
                            MaxAltitude = 1000,
                            GroundOffset = -2,
                            MaxTilt = 40
                        }),
                        new CustomVegetation(IceRock5, true, new VegetationConfig
                        {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.4f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 0,
                            MaxAltitude = 1000,
                            GroundOffset = -2,
                            MaxTilt = 40
                        }),
                        new CustomVegetation(IceRock6, true, new VegetationConfig
                        {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.4f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 0,
                            MaxAltitude = 1000,
                            GroundOffset = -2,
                            MaxTilt = 40
                        }),
                        new CustomVegetation(IceRock7, true, new VegetationConfig
                        {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.4f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 0,
                            MaxAltitude = 1000,
                            GroundOffset = -2,
                            MaxTilt = 40
                        }),

                         new CustomVegetation(SmallPine1, true, new VegetationConfig
                         {
                            Max = 2,
                            GroupSizeMin = 1,
                            GroupSizeMax = 2,
                            GroupRadius = 64,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.3f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 1,
                            MaxAltitude = 60,
                            GroundOffset = -0.10f,
                            MaxTilt = 30
                        }),
                         new CustomVegetation(Pine1, true, new VegetationConfig
                         {
                            Max = 2,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.3f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 1,
                            MaxAltitude = 60,
                            GroundOffset = -0.33f,
                            MaxTilt = 30
                        }),
                         new CustomVegetation(Pine2, true, new VegetationConfig
                         {
                            Max = 2,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.3f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 1,
                            MaxAltitude = 60,
                            GroundOffset = -0.33f,
                            MaxTilt = 30
                        }),
                         new CustomVegetation(Pine3, true, new VegetationConfig
                         {
                            Max = 2,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.3f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 1,
                            MaxAltitude = 60,
                            GroundOffset = -0.33f,
                            MaxTilt = 30
                        }),
                         new CustomVegetation(Pine4, true, new VegetationConfig
                         {
                            Max = 2,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.3f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 1,
                            MaxAltitude = 60,
                            GroundOffset = -0.33f,
                            MaxTilt = 30
                        }),

                         new CustomVegetation(StaticPine1, true, new VegetationConfig
                        {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.1f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 1,
                            MaxAltitude = 100,
                            GroundOffset = -1f,
                            MaxTilt = 30,
                        }),
                         new CustomVegetation(StaticPine2, true, new VegetationConfig
                        {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            BlockCheck = true,
                            ScaleMin = 0.9f,
                            ScaleMax = 1.1f,
                            Biome = Heightmap.Biome.DeepNorth,
                            MinAltitude = 1,
                            MaxAltitude = 100,
                            GroundOffset = -1f,
                            MaxTilt = 30,
                        }),


                    };
                // The entries are registered in list order after the whole list has been built.
                foreach (var vegetation in DeepNorthVegList)
                {
                    ZoneManager.Instance.AddCustomVegetation(vegetation);
                }
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Deep North Vegetation: {e}");
            }
        }
        /// <summary>
        /// Adds two Ash Lands plant layers, Ashlands2c and Ashlands3c, each with its own amount
        /// entry.
        /// </summary>
        private void AddAshLandsClutter()
        {
            try
            {
                // Added right after construction, so the first layer stays registered even if the
                // second fails.
                CustomClutter AshLandsClutter0A = new CustomClutter(Ashlands2c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.AshLands,
                    Instanced = false,
                    Amount = AshLandsPlant1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.7f,
                    ScaleMax = 1.1f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(AshLandsClutter0A);

                CustomClutter AshLandsClutter0B = new CustomClutter(Ashlands3c, true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.AshLands,
                    Instanced = false,
                    Amount = AshLandsPlant2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.7f,
                    ScaleMax = 1.1f,
                    MaxTilt = 30,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(AshLandsClutter0B);
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Ash Lands Clutter: {e}");
            }
        }

        /// <summary>
        /// Places thirteen Ash Lands rocks. Six stones allow up to 3 groups of 1 to 3 at scale 1.1
        /// to 1.5, sunk 0.1. Two larger rocks allow up to 2 groups sunk 0.25. Five cliffs spawn one
        /// per zone with group radius 0, sunk 1 unit.
        /// </summary>
        private void AddAshLandsVegetation()
        {
            try
            {
                // LavaCliff2 is the only cliff limited to tilt 15; the other four allow 25.
                List<CustomVegetation> AshLandsVegList = new List<CustomVegetation>
                {

                        new CustomVegetation(LavaRock1, true, new VegetationConfig
                        {
                            Max = 3,
                            GroupSizeMin = 1,
                            GroupSizeMax = 3,
                            GroupRadius = 64,
                            BlockCheck = true,
                            ScaleMin = 1.1f,
                            ScaleMax = 1.5f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            GroundOffset = -0.1f,
                            MaxTilt = 25
                        }),
                         new CustomVegetation(LavaRock2, true, new VegetationConfig
                         {
                            Max = 3,
                            GroupSizeMin = 1,
                            GroupSizeMax = 3,
                            GroupRadius = 64,
                            BlockCheck = true,
                            ScaleMin = 1.1f,
                            ScaleMax = 1.5f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            GroundOffset = -0.1f,
                            MaxTilt = 25
                         }),
                         new CustomVegetation(LavaRock3, true, new VegetationConfig
                         {
                            Max = 3,
                            GroupSizeMin = 1,
                            GroupSizeMax = 3,
                            GroupRadius = 64,
                            BlockCheck = true,
                            ScaleMin = 1.1f,
                            ScaleMax = 1.5f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            GroundOffset = -0.1f,
                            MaxTilt = 25
                        }),
                         new CustomVegetation(LavaRock4, true, new VegetationConfig
                         {
                            Max = 3,
                            GroupSizeMin = 1,
                            GroupSizeMax = 3,
                            GroupRadius = 64,
                            BlockCheck = true,
                            ScaleMin = 1.1f,
                            ScaleMax = 1.5f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            GroundOffset = -0.1f,
                            MaxTilt = 25
                        }),
                         new CustomVegetation(LavaRock5, true, new VegetationConfig
                         {
                            Max = 3,
                            GroupSizeMin = 1,
                            GroupSizeMax = 3,
                            GroupRadius = 64,
                            BlockCheck = true,
                            ScaleMin = 1.1f,
                            ScaleMax = 1.5f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            GroundOffset = -0.1f,
                            MaxTilt = 25
                        }),
                         new CustomVegetation(LavaRock6, true, new VegetationConfig
                        {
                            Max = 3,
                            GroupSizeMin = 1,
                            GroupSizeMax = 3,
                            GroupRadius = 64,
                            BlockCheck = true,
                            ScaleMin = 1.1f,
                            ScaleMax = 1.5f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            GroundOffset = -0.1f,
                            MaxTilt = 25
                        }),

                        new CustomVegetation(LavaRockM1, true, new VegetationConfig
                        {
                            Max = 2,
                            GroupSizeMin = 1,
                            GroupSizeMax = 3,
                            GroupRadius = 64,

                            GroundOffset = -0.25f,
                            BlockCheck = true,
                            ScaleMin = 1.0f,
                            ScaleMax = 1.4f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            MaxTilt = 25
                        }),
                         new CustomVegetation(LavaRockM2, true, new VegetationConfig
                         {
                            Max = 2,
                            GroupSizeMin = 1,
                            GroupSizeMax = 3,
                            GroupRadius = 64,
                            BlockCheck = true,
                            ScaleMin = 1.0f,
                            ScaleMax = 1.4f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            GroundOffset = -0.25f,
                            MaxTilt = 25
                        }),

                        new CustomVegetation(LavaCliff1, true, new VegetationConfig
                        {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            GroupRadius = 0,
                            GroundOffset = -1,
                            BlockCheck = true,
                            ScaleMin = 0.8f,
                            ScaleMax = 1.3f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            MaxTilt = 25
                        }),
                         new CustomVegetation(LavaCliff2, true, new VegetationConfig
                         {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            GroupRadius = 0,
                            GroundOffset = -1,
                            BlockCheck = true,
                            ScaleMin = 0.8f,
                            ScaleMax = 1.3f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            MaxTilt = 15
                        }),
                         new CustomVegetation(LavaCliff3, true, new VegetationConfig
                         {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            GroupRadius = 0,
                            GroundOffset = -1,
                            BlockCheck = true,
                            ScaleMin = 0.8f,
                            ScaleMax = 1.3f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            MaxTilt = 25
                        }),
                         new CustomVegetation(LavaCliff4, true, new VegetationConfig
                         {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            GroupRadius = 0,
                            GroundOffset = -1,
                            BlockCheck = true,
                            ScaleMin = 0.8f,
                            ScaleMax = 1.3f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            MaxTilt = 25
                        }),
                         new CustomVegetation(LavaCliff5, true, new VegetationConfig
                         {
                            Max = 1,
                            GroupSizeMin = 1,
                            GroupSizeMax = 1,
                            GroupRadius = 0,
                            GroundOffset = -1,
                            BlockCheck = true,
                            ScaleMin = 0.8f,
                            ScaleMax = 1.3f,
                            Biome = Heightmap.Biome.AshLands,
                            MinAltitude = 1,
                            MaxAltitude = 1000,
                            MaxTilt = 25
                        })
                };
                // As in the other vegetation passes, entries already added stay registered if a
                // later one throws.
                foreach (var vegetation in AshLandsVegList)
                {
                    ZoneManager.Instance.AddCustomVegetation(vegetation);
                }
            }
            catch (System.Exception e)
            {
                Logger.LogWarning($"Exception caught while adding Ash Lands Vegetation: {e}");
            }
        }

        /// <summary>
        /// Handler for OnVanillaLocationsAvailable that turns off thirteen zone vegetation entries
        /// by exact name. Each lookup is null-checked and logged separately, so missing names do
        /// not stop the rest.
        /// </summary>
        private void DisableValharvestVegetables()
        {
            try
            {
                // GetZoneVegetation returns null for an unknown name, which leads to the log line
                // instead of an exception.
                ZoneSystem.ZoneVegetation Valpepper = ZoneManager.Instance.GetZoneVegetation("Pickable_Pepper");
                if (Valpepper != null)
                {
                    // Clearing m_enable skips this entry in zones generated afterwards; objects
                    // already placed in existing zones stay where they are.
                    Valpepper.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Pepper not found"); }

                ZoneSystem.ZoneVegetation Valbbpepper = ZoneManager.Instance.GetZoneVegetation("Pickable_Bell_Pepper");
                if (Valbbpepper != null)
                {
                    Valbbpepper.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Bell_Pepper not found"); }

                // These names mix cases and suffixes, such as _wild and lowercase garlic, and must
                // match the registered entries exactly.
                ZoneSystem.ZoneVegetation Valgarlic = ZoneManager.Instance.GetZoneVegetation("Pickable_garlic_wild");
                if (Valgarlic != null)
                {
                    Valgarlic.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_garlic_wild not found"); }

                ZoneSystem.ZoneVegetation Valcuc = ZoneManager.Instance.GetZoneVegetation("Pickable_Cucumber_wild");
                if (Valcuc != null)
                {
                    Valcuc.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Cucumber_wild not found"); }

                ZoneSystem.ZoneVegetation Valrice = ZoneManager.Instance.GetZoneVegetation("Pickable_Rice_wild");
                if (Valrice != null)
                {
                    Valrice.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Rice_wild not found"); }

                ZoneSystem.ZoneVegetation Valcane = ZoneManager.Instance.GetZoneVegetation("Pickable_Sugar_Cane_wild");
                if (Valcane != null)
                {
                    Valcane.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Sugar_Cane_wild not found"); }

                ZoneSystem.ZoneVegetation ValpotatoV = ZoneManager.Instance.GetZoneVegetation("Pickable_Potato");
                if (ValpotatoV != null)
                {
                    ValpotatoV.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Potato not found"); }

                ZoneSystem.ZoneVegetation Valbroc = ZoneManager.Instance.GetZoneVegetation("Pickable_Broccoli");
                if (Valbroc != null)
                {
                    Valbroc.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Broccoli not found"); }

                ZoneSystem.ZoneVegetation ValtomatoV = ZoneManager.Instance.GetZoneVegetation("Pickable_Tomato");
                if (ValtomatoV != null)
                {
                    ValtomatoV.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Tomato not found"); }

                ZoneSystem.ZoneVegetation ValcabbageV = ZoneManager.Instance.GetZoneVegetation("Pickable_Cabbage");
                if (ValcabbageV != null)
                {
                    ValcabbageV.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Cabbage not found"); }

                ZoneSystem.ZoneVegetation ValpumpkinV = ZoneManager.Instance.GetZoneVegetation("Pickable_Pumpkin");
                if (ValpumpkinV != null)
                {
                    ValpumpkinV.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Pumpkin not found"); }

                ZoneSystem.ZoneVegetation ValwatermelonV = ZoneManager.Instance.GetZoneVegetation("Pickable_Watermelon");
                if (ValwatermelonV != null)
                {
                    ValwatermelonV.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Watermelon not found"); }

                ZoneSystem.ZoneVegetation ValcornV = ZoneManager.Instance.GetZoneVegetation("Pickable_Corn");
                if (ValcornV != null)
                {
                    ValcornV.m_enable = false;
                }
                else { Logger.LogMessage($"Pickable_Corn not found"); }
            }

            catch (System.Exception e)
            {
                // Only an unexpected exception reaches here; missing entries are handled by the
                // per-name checks above.
                Logger.LogWarning($"Exception caught while disabling Valharvest vegetables: {e}");
            }
        }
    }
}
