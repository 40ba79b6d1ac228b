/*
 * Loads flora, rock and clutter assets from a bundle embedded in this assembly and registers them
 * with Jotunn as custom clutter, vegetation and standalone prefabs. Awake does everything in one
 * fixed pass. It binds the config entries, loads every asset into static GameObject fields and
 * unloads the bundle, then hands ClutterConfig and VegetationConfig definitions to ZoneManager,
 * each group gated by its own boolean entry. The per-zone Amount entries are read only during that
 * pass. For Meadows, Black Forest, Swamp and Plains it also subscribes handlers that switch named
 * vanilla clutter off once Jotunn raises OnVanillaLocationsAvailable.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using System;
using System.Collections.Generic;
using UnityEngine;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using System.Reflection;
using Clutter = ClutterSystem.Clutter;

namespace NewBiomeFlora
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    internal partial class DoDBiomes : BaseUnityPlugin
    {

        /// <summary>
        /// The GUID feeds both the BepInPlugin attribute and the Harmony id in Awake, and BepInEx
        /// names the plugin's config file after it. Renaming it would therefore start a fresh
        /// config file with defaults and register the patches under a different owner id.
        /// </summary>
        public const string PluginGUID = "cynerel.NewBiomeFlora";
        public const string PluginName = "NewBiomeFlora";
        /// <summary>
        /// The class's NetworkCompatibility attribute uses VersionStrictness.Minor, so Jotunn
        /// requires peers to agree on the first two parts of this string. Changing only the third
        /// part keeps an updated client compatible with an older server and the other way round.
        /// </summary>
        public const string PluginVersion = "0.1.1";
        public static bool isModded = true;

        /// <summary>
        /// Tree prefabs assigned in LoadTrees and used by AddMistlandVegetation (HardwoodTree1,
        /// WillowTree1) and AddDeepNorthVegetation (the pines). Because they are static, they keep
        /// their references after the bundle is unloaded. If a load throws partway, every field
        /// after the failing line keeps its default null.
        /// </summary>
        public static GameObject HardwoodTree1;
        public static GameObject WillowTree1;
        public static GameObject PalmTree1;
        public static GameObject StaticPine1;
        public static GameObject StaticPine2;

        /// <summary>
        /// Pine1 to Pine4 are placed only in the Deep North. Each is a lone tree (group size 1 to
        /// 1) with a ground offset of -0.33, so its base sits slightly below the surface. They are
        /// allowed only between altitude 1 and 60.
        /// </summary>
        public static GameObject Pine1;
        public static GameObject Pine2;
        public static GameObject Pine3;
        public static GameObject Pine4;

        /// <summary>
        /// Bush1 to Bush6 are loaded by LoadBushes and spawned by AddMistlandVegetation, all with
        /// identical settings: up to 7 per zone, in groups of 2 to 5 within a 64-unit radius,
        /// scaled between 1 and 1.4.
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
        /// Loaded in LoadBushes with the bushes rather than in LoadTrees. A failure in LoadBushes
        /// before its line leaves it null even when the trees load fine. AddDeepNorthVegetation
        /// places it in groups of one or two.
        /// </summary>
        public static GameObject SmallPine1;
        /// <summary>
        /// Coral1c to Coral4c hold the two coral and two seaweed assets named in LoadClutter.
        /// AddClutterCoast scatters all four on shallow seabed, the seaweeds at 50 per zone and the
        /// corals at 30.
        /// </summary>
        public static GameObject Coral1c;
        public static GameObject Coral2c;
        public static GameObject Coral3c;
        public static GameObject Coral4c;
        /// <summary>
        /// Ferns1c and Fern1c to Fern4c feed the Black Forest replacement clutter. Ferns1c uses the
        /// same 1 to 1.75 scale as the ivy, while the four single ferns are scaled 1.25 to 2.
        /// </summary>
        public static GameObject Ferns1c;
        public static GameObject Fern1c;
        public static GameObject Fern2c;
        public static GameObject Fern3c;
        public static GameObject Fern4c;
        /// <summary>
        /// Mistlands1c to Mistlands4c pair one to one with MistlandsClutter1V to MistlandsClutter4V
        /// in AddMistlandsClutter.
        /// </summary>
        public static GameObject Mistlands1c;
        public static GameObject Mistlands2c;
        public static GameObject Mistlands3c;
        public static GameObject Mistlands4c;
        /// <summary>
        /// Flower1c to Flower24c are numbered in LoadClutter order, not by biome. AddFlowerClutter
        /// picks 21 of them and gives each exactly one biome, so a flower's number says nothing
        /// about where it grows.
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
        /// Ashlands2c and Ashlands3c are the two placed by AddAshLandsClutter, with amounts from
        /// AshLandsPlant1V and AshLandsPlant2V respectively. DeepNorth1c is the only Deep North
        /// ground clutter.
        /// </summary>
        public static GameObject Ashlands1c;
        public static GameObject Ashlands2c;
        public static GameObject Ashlands3c;
        public static GameObject DeepNorth1c;
        /// <summary>
        /// Grass1c to Grass7c pair by number with MeadowsGrass1V to MeadowsGrass7V:
        /// AddMeadowsClutter reads the amount for GrassN from MeadowsGrassNV.
        /// </summary>
        public static GameObject Grass1c;
        public static GameObject Grass2c;
        public static GameObject Grass3c;
        public static GameObject Grass4c;
        public static GameObject Grass5c;
        public static GameObject Grass6c;
        public static GameObject Grass7c;

        /// <summary>
        /// Black Forest replacement clutter. Each of these fields is placed by
        /// AddBlackForestClutter, with its amount taken from the BF entry of the same kind and
        /// letter; for example, ForestShaggy2c uses BFShaggy2V and ForestGround1c uses BFGround1V.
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
        /// Swamp replacement clutter, paired by number with SwampGrass1V, SwampGrass2V and
        /// SwampPlant1V to SwampPlant4V in AddSwampClutter.
        /// </summary>
        public static GameObject SwampGrass1c;
        public static GameObject SwampGrass2c;
        public static GameObject SwampPlant1c;
        public static GameObject SwampPlant2c;
        public static GameObject SwampPlant3c;
        public static GameObject SwampPlant4c;

        /// <summary>
        /// Plains replacement grass, paired by number with PlainsGrass1V to PlainsGrass4V in
        /// AddPlainsClutter.
        /// </summary>
        public static GameObject PlainsGrass1c;
        public static GameObject PlainsGrass2c;
        public static GameObject PlainsGrass3c;
        public static GameObject PlainsGrass4c;

        /// <summary>
        /// Weed1c is the only entry in AddWeedClutter. A single combined biome mask places it in
        /// both Swamp and Mistlands.
        /// </summary>
        public static GameObject Weed1c;
        public static GameObject Stones1c;
        public static GameObject Stones2c;

        /// <summary>
        /// Each intact moss rock and stone has a Frac twin. The intact ones are spawned as
        /// Mistlands vegetation, while the Frac ones are only registered as standalone prefabs in
        /// AddFracturedRocks.
        /// </summary>
        public static GameObject MossRocks1;
        public static GameObject MossRocks2;
        public static GameObject MossRocksFrac1;
        public static GameObject MossRocksFrac2;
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

        /// <summary>
        /// LavaRock1 to LavaRock6, LavaRockM1, LavaRockM2 and LavaCliff1 to LavaCliff5 are spawned
        /// by AddAshLandsVegetation. The M pair comes from the LavaRockF and LavaRockG assets, so
        /// the field numbers do not follow the asset letters.
        /// </summary>
        public static GameObject LavaRock1;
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

        /// <summary>
        /// IceRock1 to IceRock7 are Deep North vegetation. Their seven Frac twins are registered as
        /// prefabs in AddFracturedRocks whether or not DeepNorthVegEnable is set.
        /// </summary>
        public static GameObject IceRock1;
        public static GameObject IceRock2;
        public static GameObject IceRock3;
        public static GameObject IceRock4;
        public static GameObject IceRock5;
        public static GameObject IceRock6;
        public static GameObject IceRock7;
        public static GameObject IceRockFrac1;
        public static GameObject IceRockFrac2;
        public static GameObject IceRockFrac3;
        public static GameObject IceRockFrac4;
        public static GameObject IceRockFrac5;
        public static GameObject IceRockFrac6;
        public static GameObject IceRockFrac7;

        //Configuration
        public ConfigEntry<bool> DeepNorthVegEnable;
        /// <summary>
        /// When true, Awake calls AddAshLandsVegetation. It defaults to false, so lava rocks and
        /// cliffs appear only after the value is changed and the game restarts.
        /// </summary>
        public ConfigEntry<bool> AshLandsVegEnable;

        /// <summary>
        /// Gates AddMistlandVegetation, which adds the trees, bushes and moss rocks. It does not
        /// affect Mistlands ground cover, which has its own MistlandsClutterEnable toggle.
        /// </summary>
        public ConfigEntry<bool> MistlandsVegEnable;
        public ConfigEntry<bool> MistlandsClutterEnable;
        /// <summary>
        /// Per-zone amounts for the four Mistlands clutter assets. They are copied into
        /// ClutterConfig.Amount once in AddMistlandsClutter, so edits after startup take effect
        /// only on the next run.
        /// </summary>
        public ConfigEntry<int> MistlandsClutter1V;
        public ConfigEntry<int> MistlandsClutter2V;
        public ConfigEntry<int> MistlandsClutter3V;
        public ConfigEntry<int> MistlandsClutter4V;
        /// <summary>
        /// Awake reads this toggle twice, once for AddShoreClutter and once for AddClutterCoast, so
        /// both coastal steps switch on or off together.
        /// </summary>
        public ConfigEntry<bool> CoastClutterEnable;
        public ConfigEntry<bool> FlowerClutterEnable;
        public ConfigEntry<bool> WeedClutterEnable;
        /// <summary>
        /// Controls two coupled steps in Awake: subscribing DisableMeadowsClutter to turn vanilla
        /// meadow clutter off, and adding the seven replacement grasses. When false, vanilla
        /// clutter stays and none of the replacements or their Amount entries are used.
        /// </summary>
        public ConfigEntry<bool> ChangeMeadowsEnable;
        public ConfigEntry<int> MeadowsGrass1V;
        public ConfigEntry<int> MeadowsGrass2V;
        public ConfigEntry<int> MeadowsGrass3V;
        public ConfigEntry<int> MeadowsGrass4V;
        public ConfigEntry<int> MeadowsGrass5V;
        public ConfigEntry<int> MeadowsGrass6V;
        public ConfigEntry<int> MeadowsGrass7V;

        /// <summary>
        /// Same coupling as the Meadows toggle: one value both hides four vanilla Black Forest
        /// entries and adds the nineteen custom ones driven by the BF amounts.
        /// </summary>
        public ConfigEntry<bool> ChangeBlackForestEnable;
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

        /// <summary>
        /// Gates both DisableSwampClutter and AddSwampClutter. The six amounts below apply only
        /// while this is true.
        /// </summary>
        public ConfigEntry<bool> ChangeSwampEnable;
        public ConfigEntry<int> SwampGrass1V;
        public ConfigEntry<int> SwampGrass2V;
        public ConfigEntry<int> SwampPlant1V;
        public ConfigEntry<int> SwampPlant2V;
        public ConfigEntry<int> SwampPlant3V;
        public ConfigEntry<int> SwampPlant4V;

        /// <summary>
        /// Gates both DisablePlainsClutter and AddPlainsClutter. The four amounts below apply only
        /// while this is true.
        /// </summary>
        public ConfigEntry<bool> ChangePlainsEnable;
        public ConfigEntry<int> PlainsGrass1V;
        public ConfigEntry<int> PlainsGrass2V;
        public ConfigEntry<int> PlainsGrass3V;
        public ConfigEntry<int> PlainsGrass4V;

        /// <summary>
        /// Defaults to false, so DeepNorthGrass1V is ignored unless this is enabled.
        /// </summary>
        public ConfigEntry<bool> DeepNorthClutterEnable;
        public ConfigEntry<int> DeepNorthGrass1V;

        /// <summary>
        /// Defaults to false. AshLandsPlant1V and AshLandsPlant2V matter only when this is enabled.
        /// </summary>
        public ConfigEntry<bool> AshLandsClutterEnable;
        public ConfigEntry<int> AshLandsPlant1V;
        public ConfigEntry<int> AshLandsPlant2V;

        /// <summary>
        /// When true, Awake ends by writing a fixed list of names to the log through
        /// PrintPrefabNames.
        /// </summary>
        public ConfigEntry<bool> PrintPrefabNamesEnable;

        /// <summary>
        /// Binds every entry to the plugin's config file. Bind returns the stored value when the
        /// section and key already exist and otherwise writes the given default, so these defaults
        /// matter only for a missing key. This must run first in Awake, because every later step
        /// reads Value from these fields. Only the Enable toggles and the print toggle carry
        /// ConfigurationManagerAttributes with IsAdminOnly; the Amount entries are bound without
        /// it.
        /// </summary>
        public void CreateConfigurationValues()
        {
            // With this set, assigning an entry's Value writes the file at once instead of waiting
            // for an explicit Save call.
            Config.SaveOnConfigSet = true;

            // Section and key together identify an entry, so each Enable key sits in its own
            // section to keep them distinct. Renaming a section makes Bind miss the stored value
            // and fall back to the default.
            CoastClutterEnable = Config.Bind("Coast Clutter", "Enable",
                true,
                new ConfigDescription("Adds Clutter to coastal waters",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // Defaults to false, so the Deep North trees, pines and ice rocks stay out of a fresh
            // install until this is switched on.
            DeepNorthVegEnable = Config.Bind("Deep North Vegetation", "Enable",
                false,
                new ConfigDescription("Enables Deep North Trees, Bushes and Rocks.",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            AshLandsVegEnable = Config.Bind("Ash Lands Vegetation", "Enable",
                false,
                new ConfigDescription("Enables Rocks.",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // Defaults to true, unlike the Deep North and Ash Lands toggles, so a fresh install
            // adds Mistlands trees and rocks right away.
            MistlandsVegEnable = Config.Bind("Mistlands Vegetation", "Enable",
                true,
                new ConfigDescription("Enables Trees, Bushes, Pickables and Rocks.",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // Flower and weed clutter are added on top of each biome's existing cover. These
            // toggles are independent of the Change toggles for individual biomes.
            FlowerClutterEnable = Config.Bind("Additional Flower Clutter", "Enable",
                true,
                new ConfigDescription("Enables extra cosmetic flower clutter for most biomes.",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            WeedClutterEnable = Config.Bind("Additional Weed Clutter", "Enable",
                true,
                new ConfigDescription("Enables extra cosmetic weed clutter for most biomes.",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // Despite the single toggle, two separate actions depend on it in Awake: the vanilla
            // disable handler and the replacement clutter.
            ChangeMeadowsEnable = Config.Bind("Meadows Clutter", "Enable",
                true,
                new ConfigDescription("Disables vanilla clutter in meadows and replaces it with custom clutter.",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // Each Amount is a plain int with no acceptable-value range, so whatever the file
            // holds, including zero or a negative number, is copied unchanged into
            // ClutterConfig.Amount. The description gives the unit as an amount per zone.
            MeadowsGrass1V = Config.Bind("Meadows Clutter - Grass Medium Clump", "Amount",
                20,
                new ConfigDescription("Amount to spawn per Zone"));

            MeadowsGrass2V = Config.Bind("Meadows Clutter - Grass Seeded Clump", "Amount",
                  5,
                  new ConfigDescription("Amount to spawn per Zone"));

            MeadowsGrass3V = Config.Bind("Meadows Clutter - Grass Short Clump", "Amount",
                  40,
                  new ConfigDescription("Amount to spawn per Zone"));

            MeadowsGrass4V = Config.Bind("Meadows Clutter - Grass Tall Clump", "Amount",
                  15,
                  new ConfigDescription("Amount to spawn per Zone"));

            // Short grass dominates the Meadows mix. With all defaults the seven entries total 20
            // + 5 + 40 + 15 + 350 + 10 + 5 = 445 per zone, and 350 of them come from this one.
            MeadowsGrass5V = Config.Bind("Meadows Clutter - Grass Short", "Amount",
                  350,
                  new ConfigDescription("Amount to spawn per Zone"));

            MeadowsGrass6V = Config.Bind("Meadows Clutter - Grass Wide", "Amount",
                  10,
                  new ConfigDescription("Amount to spawn per Zone"));

            MeadowsGrass7V = Config.Bind("Meadows Clutter - Grass Tall", "Amount",
                  5,
                  new ConfigDescription("Amount to spawn per Zone"));


            ChangeBlackForestEnable = Config.Bind("Black Forest Clutter", "Enable",
                true,
                new ConfigDescription("Disables vanilla clutter in Black Forest and replaces it with custom clutter.",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // With defaults the nineteen Black Forest amounts total 824 per zone. The two ground
            // plants (150 and 175), the ivy (100) and grass D (100) make up 525 of that.
            BFIvy1V = Config.Bind("Black Forest Clutter - Ivy A", "Amount",
                100,
                new ConfigDescription("Amount to spawn per Zone"));

            BFFerns1V = Config.Bind("Black Forest Clutter - Fern Large", "Amount",
                  3,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFFern1V = Config.Bind("Black Forest Clutter - Fern A", "Amount",
                  12,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFFern2V = Config.Bind("Black Forest Clutter - Fern B", "Amount",
                  15,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFFern3V = Config.Bind("Black Forest Clutter - Fern C", "Amount",
                  10,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFFern4V = Config.Bind("Black Forest Clutter - Fern D", "Amount",
                  18,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFGrass1V = Config.Bind("Black Forest Clutter - Grass A", "Amount",
                  40,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFGrass2V = Config.Bind("Black Forest Clutter - Grass B", "Amount",
                  80,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFGrass3V = Config.Bind("Black Forest Clutter - Grass C", "Amount",
                  60,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFGrass4V = Config.Bind("Black Forest Clutter - Grass D", "Amount",
                  100,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFPlant1V = Config.Bind("Black Forest Clutter - Plant A", "Amount",
                  5,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFPlant2V = Config.Bind("Black Forest Clutter - Plant B", "Amount",
                  5,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFPlant3V = Config.Bind("Black Forest Clutter - Plant C", "Amount",
                  8,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFPlant4V = Config.Bind("Black Forest Clutter - Plant D", "Amount",
                  8,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFShaggy1V = Config.Bind("Black Forest Clutter - Shaggy A", "Amount",
                  10,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFShaggy2V = Config.Bind("Black Forest Clutter - Shaggy B", "Amount",
                  10,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFLily1V = Config.Bind("Black Forest Clutter - Lily A", "Amount",
                  15,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFGround1V = Config.Bind("Black Forest Clutter - Ground A", "Amount",
                  150,
                  new ConfigDescription("Amount to spawn per Zone"));

            BFGround2V = Config.Bind("Black Forest Clutter - Ground B", "Amount",
                  175,
                  new ConfigDescription("Amount to spawn per Zone"));

            ChangeSwampEnable = Config.Bind("Swamp Clutter", "Enable",
                true,
                new ConfigDescription("Disables vanilla clutter in Swamps and replaces it with custom clutter.",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // Swamp defaults total 100 + 75 + 4 × 10 = 215 per zone, and the two grasses account
            // for 175 of it.
            SwampGrass1V = Config.Bind("Swamp Clutter - Grass A", "Amount",
                100,
                new ConfigDescription("Amount to spawn per Zone"));

            SwampGrass2V = Config.Bind("Swamp Clutter - Grass B", "Amount",
                  75,
                  new ConfigDescription("Amount to spawn per Zone"));

            SwampPlant1V = Config.Bind("Swamp Clutter - Plant A", "Amount",
                  10,
                  new ConfigDescription("Amount to spawn per Zone"));

            SwampPlant2V = Config.Bind("Swamp Clutter - Plant B", "Amount",
                  10,
                  new ConfigDescription("Amount to spawn per Zone"));

            SwampPlant3V = Config.Bind("Swamp Clutter - Plant C", "Amount",
                  10,
                  new ConfigDescription("Amount to spawn per Zone"));

            SwampPlant4V = Config.Bind("Swamp Clutter - Plant D", "Amount",
                  10,
                  new ConfigDescription("Amount to spawn per Zone"));

            ChangePlainsEnable = Config.Bind("Plains Clutter", "Enable",
                true,
                new ConfigDescription("Disables vanilla clutter in Plains and replaces it with custom clutter.",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // Plains defaults total 150 + 15 + 50 + 100 = 315 per zone.
            PlainsGrass1V = Config.Bind("Plains Clutter - Grass A", "Amount",
                150,
                new ConfigDescription("Amount to spawn per Zone"));

            PlainsGrass2V = Config.Bind("Plains Clutter - Grass B", "Amount",
                  15,
                  new ConfigDescription("Amount to spawn per Zone"));

            PlainsGrass3V = Config.Bind("Plains Clutter - Grass C", "Amount",
                  50,
                  new ConfigDescription("Amount to spawn per Zone"));

            PlainsGrass4V = Config.Bind("Plains Clutter - Grass D", "Amount",
                  100,
                  new ConfigDescription("Amount to spawn per Zone"));

            MistlandsClutterEnable = Config.Bind("Mistlands Clutter", "Enable",
                true,
                new ConfigDescription("Enables ground cover to the Mistlands",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // Mistlands defaults total 10 + 25 + 150 + 10 = 195 per zone. Awake subscribes no
            // disable handler for the Mistlands, so this cover is added alongside the vanilla
            // clutter rather than replacing it.
            MistlandsClutter1V = Config.Bind("Mistlands Clutter - Calamus", "Amount",
                  10,
                  new ConfigDescription("Amount to spawn per Zone"));

            MistlandsClutter2V = Config.Bind("Mistlands Clutter - Dracaena", "Amount",
                  25,
                  new ConfigDescription("Amount to spawn per Zone"));

            MistlandsClutter3V = Config.Bind("Mistlands Clutter - Grass", "Amount",
                  150,
                  new ConfigDescription("Amount to spawn per Zone"));

            MistlandsClutter4V = Config.Bind("Mistlands Clutter - Philodendron", "Amount",
                  10,
                  new ConfigDescription("Amount to spawn per Zone"));

            DeepNorthClutterEnable = Config.Bind("Deep North Ground Clutter", "Enable",
                false,
                new ConfigDescription("Adds ground cover to the Deep North.",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // The Deep North grass defaults to 3 per zone, far below the ground-cover amounts of
            // the other biomes.
            DeepNorthGrass1V = Config.Bind("Deep North Ground Clutter - Grass", "Amount",
                3,
                new ConfigDescription("Amount to spawn per Zone"));

            AshLandsClutterEnable = Config.Bind("Ash Lands Ground Clutter", "Enable",
                false,
                new ConfigDescription("Adds ground cover to the Ash Lands",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

            // Each Ash Lands plant defaults to 2 per zone, 4 in total.
            AshLandsPlant1V = Config.Bind("Ash Lands Ground Clutter - Plant A", "Amount",
                  2,
                  new ConfigDescription("Amount to spawn per Zone"));

            AshLandsPlant2V = Config.Bind("Ash Lands Ground Clutter - Plant B", "Amount",
                  2,
                  new ConfigDescription("Amount to spawn per Zone"));

            // The description points at LogOutput.log. PrintPrefabNames writes through Unity's
            // Debug.Log, which BepInEx routes into that file.
            PrintPrefabNamesEnable = Config.Bind("Print Prefabs", "Enable",
                false,
                new ConfigDescription("Prints all prefab names to the LogOutput.log in the BepInEx folder. Not Complete!!",
                null,
                new ConfigurationManagerAttributes { IsAdminOnly = true }));

        }

        /// <summary>
        /// Set by LoadBundle and read by the Load methods. LoadTrees unloads it in its finally
        /// block, so no LoadAsset call can follow in this pass. It stays null if LoadBundle caught
        /// an exception.
        /// </summary>
        public AssetBundle NBFBundle;
        /// <summary>
        /// Holds the Harmony instance that Awake creates under PluginGUID, the id that marks these
        /// patches among other Harmony users.
        /// </summary>
        private Harmony _harmony;

        /// <summary>
        /// Runs once when BepInEx loads the plugin, in a fixed order. Config comes first because
        /// later steps read it, then the bundle, then the asset loads, with LoadTrees last among
        /// them because it unloads the bundle. The Add steps only use the static fields filled
        /// before them. LoadBundle and the Load and Add methods defined here catch and log their
        /// own exceptions, so a failing group leaves the later groups running with whatever fields
        /// did load.
        /// </summary>
        private void Awake()
        {
            CreateConfigurationValues();
            // CreateAndPatchAll scans this assembly for Harmony patch attributes and applies them
            // with PluginGUID as the Harmony id. It runs before any asset work starts.
            _harmony = Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), PluginGUID);
            // A failure here leaves NBFBundle null. Each following Load method then throws on its
            // first LoadAsset and logs its own warning.
            LoadBundle();
            // These five prefabs are loaded and registered with PrefabManager in the same step and
            // are not kept in fields, unlike the clutter and rock assets loaded next.
            LoadAndAddMiscPrefabs();
            LoadClutter();
            LoadBushes();
            LoadRocks();
            // This must stay the last Load call: its finally block unloads NBFBundle, so any
            // LoadAsset placed after it would have no bundle to read from.
            LoadTrees();
            // This call sits behind no config check, so the fractured rock prefabs are registered
            // on every start, whichever vegetation toggles are set.
            AddFracturedRocks();
            // Both coastal steps read the same toggle, so they are enabled or disabled as a pair.
            if (CoastClutterEnable.Value) AddShoreClutter();
            if (CoastClutterEnable.Value) AddClutterCoast();
            // Flowers and weeds are gated only by their own toggles and land on top of whatever
            // vanilla or replacement clutter each biome has.
            if (FlowerClutterEnable.Value) AddFlowerClutter();
            if (WeedClutterEnable.Value) AddWeedClutter();
            // Vegetation and clutter are separate toggles for each biome. Enabling only one of the
            // Mistlands pair adds either the trees and rocks or the ground cover, not both.
            if (MistlandsVegEnable.Value) AddMistlandVegetation();
            if (MistlandsClutterEnable.Value) AddMistlandsClutter();
            // The Deep North and Ash Lands steps run only when their toggles, all defaulting to
            // false, are set.
            if (DeepNorthClutterEnable.Value) AddDeepNorthClutter();
            if (DeepNorthVegEnable.Value) AddDeepNorthVegetation();
            if (AshLandsVegEnable.Value) AddAshLandsVegetation();
            if (AshLandsClutterEnable.Value) AddAshLandsClutter();
            // For each replaced biome, only the disable handler is subscribed here; the custom
            // clutter is handed to ZoneManager immediately. The handler runs when Jotunn raises
            // OnVanillaLocationsAvailable, the point at which ZoneManager exposes vanilla clutter
            // for editing.
            if (ChangeMeadowsEnable.Value)
            {
                // The handler is added with += and never removed, so it runs on every raise of the
                // event. Setting m_enabled to false again on a later raise changes nothing.
                ZoneManager.OnVanillaLocationsAvailable += DisableMeadowsClutter;
                AddMeadowsClutter();
            }
            if (ChangeBlackForestEnable.Value)
            {
                ZoneManager.OnVanillaLocationsAvailable += DisableBlackForestClutter;
                AddBlackForestClutter();
            }
            if (ChangeSwampEnable.Value)
            {
                ZoneManager.OnVanillaLocationsAvailable += DisableSwampClutter;
                AddSwampClutter();
            }
            if (ChangePlainsEnable.Value)
            {
                ZoneManager.OnVanillaLocationsAvailable += DisablePlainsClutter;
                AddPlainsClutter();
            }

            // This runs last and only writes log lines. It does not read the bundle, which is
            // already unloaded by this point.
            if (PrintPrefabNamesEnable.Value) PrintPrefabNames();
        }

        /// <summary>
        /// Loads the asset bundle embedded in this assembly. Exceptions are logged as warnings and
        /// swallowed, so Awake continues even without the bundle and NBFBundle stays null.
        /// </summary>
        private void LoadBundle()
        {
            try
            {
                // The first argument must match the name of the bundle embedded as a resource.
                // AssetUtils looks it up among this assembly's embedded resources.
                NBFBundle = AssetUtils.LoadAssetBundleFromResources("biomeflora", Assembly.GetExecutingAssembly());
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while loading Asset Bundles: {ex}");
            }
        }

        /// <summary>
        /// Loads five prefabs and registers each one with PrefabManager at once instead of storing
        /// it in a field. All steps share one try, so an exception leaves the earlier prefabs
        /// registered and skips the rest.
        /// </summary>
        private void LoadAndAddMiscPrefabs()
        {
            try
            {
                GameObject HardwoodLog = NBFBundle.LoadAsset<GameObject>("HardwoodLog_NB");
                // fixReference: true asks Jotunn to replace mock references inside the prefab with
                // the matching vanilla assets once the game's own assets are available.
                CustomPrefab cp = new CustomPrefab(HardwoodLog, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp);

                GameObject HardwoodLogHalf = NBFBundle.LoadAsset<GameObject>("HardwoodLogHalf_NB");
                CustomPrefab cp2 = new CustomPrefab(HardwoodLogHalf, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp2);

                GameObject HardwoodStump = NBFBundle.LoadAsset<GameObject>("HardWoodStump_NB");
                CustomPrefab cp3 = new CustomPrefab(HardwoodStump, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp3);

                // The two AoE prefabs are registered the same way as the logs and stump. Nothing
                // in this class spawns them directly; registering makes them available by name.
                GameObject LavaAoEPrefab = NBFBundle.LoadAsset<GameObject>("Lava_AoE_NB");
                CustomPrefab cp4 = new CustomPrefab(LavaAoEPrefab, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp4);

                GameObject NettleAoEPrefab = NBFBundle.LoadAsset<GameObject>("Nettle_AoE_NB");
                CustomPrefab cp5 = new CustomPrefab(NettleAoEPrefab, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp5);
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Misc prefabs: {ex}");
            }
        }

        /// <summary>
        /// Fills all ground clutter fields from the bundle by asset name. The assignments run in
        /// order inside one try, so a throw leaves every field after the failing line null, and the
        /// Add methods later receive those nulls.
        /// </summary>
        private void LoadClutter()
        {
            try
            {
                // Stones1c and Stones2c are loaded alongside the rest, although none of the Add
                // methods in this class places them.
                Stones1c = NBFBundle.LoadAsset<GameObject>("SmallStonesA_NB");
                Stones2c = NBFBundle.LoadAsset<GameObject>("MediumStonesA_NB");
                Ferns1c = NBFBundle.LoadAsset<GameObject>("Ferns_NB");
                Fern1c = NBFBundle.LoadAsset<GameObject>("FernA_NB");
                Fern2c = NBFBundle.LoadAsset<GameObject>("FernB_NB");
                Fern3c = NBFBundle.LoadAsset<GameObject>("FernC_NB");
                Fern4c = NBFBundle.LoadAsset<GameObject>("FernD_NB");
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
                Coral1c = NBFBundle.LoadAsset<GameObject>("CoralA_NB");
                Coral2c = NBFBundle.LoadAsset<GameObject>("CoralB_NB");
                Coral3c = NBFBundle.LoadAsset<GameObject>("SeaweedA_NB");
                Coral4c = NBFBundle.LoadAsset<GameObject>("SeaweedB_NB");
                Mistlands1c = NBFBundle.LoadAsset<GameObject>("CalamusA_NB");
                Mistlands2c = NBFBundle.LoadAsset<GameObject>("Dracaena_NB");
                Mistlands3c = NBFBundle.LoadAsset<GameObject>("GrassA_NB");
                Mistlands4c = NBFBundle.LoadAsset<GameObject>("PhilodendronA_NB");
                DeepNorth1c = NBFBundle.LoadAsset<GameObject>("WinterGrass_NB");
                Ashlands1c = NBFBundle.LoadAsset<GameObject>("DeadGrassA_NB");
                Ashlands2c = NBFBundle.LoadAsset<GameObject>("RedFernA_NB");
                Ashlands3c = NBFBundle.LoadAsset<GameObject>("RedPlantA_NB");
                Weed1c = NBFBundle.LoadAsset<GameObject>("WeedA_NB");
                Grass1c = NBFBundle.LoadAsset<GameObject>("GrassClumpMed_NB");
                Grass2c = NBFBundle.LoadAsset<GameObject>("GrassClumpSeed_NB");
                Grass3c = NBFBundle.LoadAsset<GameObject>("GrassClumpShort_NB");
                Grass4c = NBFBundle.LoadAsset<GameObject>("GrassClumpTall_NB");
                Grass5c = NBFBundle.LoadAsset<GameObject>("GrassShort_NB");
                Grass6c = NBFBundle.LoadAsset<GameObject>("GrassGroup_NB");
                Grass7c = NBFBundle.LoadAsset<GameObject>("GrassTall_NB");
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
                SwampGrass1c = NBFBundle.LoadAsset<GameObject>("SwampGrassA_NB");
                SwampGrass2c = NBFBundle.LoadAsset<GameObject>("SwampGrassB_NB");
                SwampPlant1c = NBFBundle.LoadAsset<GameObject>("SwampPlantA_NB");
                SwampPlant2c = NBFBundle.LoadAsset<GameObject>("SwampPlantB_NB");
                SwampPlant3c = NBFBundle.LoadAsset<GameObject>("SwampPlantC_NB");
                SwampPlant4c = NBFBundle.LoadAsset<GameObject>("SwampPlantD_NB");
                PlainsGrass1c = NBFBundle.LoadAsset<GameObject>("PlainsGrassA_NB");
                PlainsGrass2c = NBFBundle.LoadAsset<GameObject>("PlainsGrassB_NB");
                PlainsGrass3c = NBFBundle.LoadAsset<GameObject>("PlainsGrassC_NB");
                PlainsGrass4c = NBFBundle.LoadAsset<GameObject>("PlainsGrassD_NB");
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while loading Clutter prefabs: {ex}");
            }
        }

        /// <summary>
        /// Loads the bushes plus SmallPine1. A failure skips only the rest of this method; the rock
        /// and tree loads still run afterwards.
        /// </summary>
        private void LoadBushes()
        {
            try
            {
                Bush1 = NBFBundle.LoadAsset<GameObject>("BushGreenA_NB");
                Bush2 = NBFBundle.LoadAsset<GameObject>("BushGreenB_NB");
                Bush3 = NBFBundle.LoadAsset<GameObject>("BushGreenC_NB");
                Bush4 = NBFBundle.LoadAsset<GameObject>("BushGreenD_NB");
                Bush5 = NBFBundle.LoadAsset<GameObject>("BushGreenE_NB");
                Bush6 = NBFBundle.LoadAsset<GameObject>("BushYellowA_NB");
                DeadBush1 = NBFBundle.LoadAsset<GameObject>("DeadBushA_NB");
                DeadBush2 = NBFBundle.LoadAsset<GameObject>("DeadBushC_NB");
                DeadBush3 = NBFBundle.LoadAsset<GameObject>("DeadBushD_NB");
                // SmallPine1 is assigned last here, so any earlier failure in this method also
                // leaves the Deep North small pine null.
                SmallPine1 = NBFBundle.LoadAsset<GameObject>("SmallPineA_NB");
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while loading Bush prefabs: {ex}");
            }
        }

        /// <summary>
        /// Loads intact and fractured rocks for three biomes in blocks: moss, lava and ice. They
        /// share one try, so a failure in the moss block also leaves every lava and ice field null.
        /// </summary>
        private void LoadRocks()
        {
            try
            {
                MossRocks1 = NBFBundle.LoadAsset<GameObject>("MossRockA_NB");
                MossRocks2 = NBFBundle.LoadAsset<GameObject>("MossRockB_NB");
                MossRocksFrac1 = NBFBundle.LoadAsset<GameObject>("MossRockA_Frac_NB");
                MossRocksFrac2 = NBFBundle.LoadAsset<GameObject>("MossRockB_Frac_NB");
                MossStone1 = NBFBundle.LoadAsset<GameObject>("MossStoneA_NB");
                MossStone2 = NBFBundle.LoadAsset<GameObject>("MossStoneB_NB");
                MossStone3 = NBFBundle.LoadAsset<GameObject>("MossStoneC_NB");
                MossStone4 = NBFBundle.LoadAsset<GameObject>("MossStoneD_NB");
                MossStone5 = NBFBundle.LoadAsset<GameObject>("MossStoneE_NB");
                MossStone6 = NBFBundle.LoadAsset<GameObject>("MossStoneF_NB");
                MossStoneFrac1 = NBFBundle.LoadAsset<GameObject>("MossStoneA_Frac_NB");
                MossStoneFrac2 = NBFBundle.LoadAsset<GameObject>("MossStoneB_Frac_NB");
                MossStoneFrac3 = NBFBundle.LoadAsset<GameObject>("MossStoneC_Frac_NB");
                MossStoneFrac4 = NBFBundle.LoadAsset<GameObject>("MossStoneD_Frac_NB");
                MossStoneFrac5 = NBFBundle.LoadAsset<GameObject>("MossStoneE_Frac_NB");
                MossStoneFrac6 = NBFBundle.LoadAsset<GameObject>("MossStoneF_Frac_NB");

                // The lava block loads six stones, two larger rocks, five cliffs and a Frac twin
                // for each of those thirteen.
                LavaRock1 = NBFBundle.LoadAsset<GameObject>("LavaStoneA_NB");
                LavaRock2 = NBFBundle.LoadAsset<GameObject>("LavaStoneB_NB");
                LavaRock3 = NBFBundle.LoadAsset<GameObject>("LavaStoneC_NB");
                LavaRock4 = NBFBundle.LoadAsset<GameObject>("LavaStoneD_NB");
                LavaRock5 = NBFBundle.LoadAsset<GameObject>("LavaStoneE_NB");
                LavaRock6 = NBFBundle.LoadAsset<GameObject>("LavaStoneF_NB");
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

                // The ice block loads seven rocks and seven Frac twins.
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
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while loading Rock prefabs: {ex}");
            }
        }

        /// <summary>
        /// The nested try logs load failures, while the outer try/finally makes the unload run
        /// whether or not a load threw.
        /// </summary>
        private void LoadTrees()
        {
            try
            {
                // A throw here skips the remaining tree assignments and is logged, after which
                // control still reaches the finally block.
                try
                {
                    HardwoodTree1 = NBFBundle.LoadAsset<GameObject>("HardWoodTreeA_NB");
                    WillowTree1 = NBFBundle.LoadAsset<GameObject>("WillowTreeA_NB");
                    PalmTree1 = NBFBundle.LoadAsset<GameObject>("PalmTreeTall_NB");
                    Pine1 = NBFBundle.LoadAsset<GameObject>("PineA_NB");
                    Pine2 = NBFBundle.LoadAsset<GameObject>("PineB_NB");
                    Pine3 = NBFBundle.LoadAsset<GameObject>("PineC_NB");
                    Pine4 = NBFBundle.LoadAsset<GameObject>("PineD_NB");
                    StaticPine1 = NBFBundle.LoadAsset<GameObject>("StaticPineTreeA_NB");
                    StaticPine2 = NBFBundle.LoadAsset<GameObject>("StaticPineTreeB_NB");
                }
                catch (Exception ex)
                {
                    Logger.LogWarning($"Exception caught while loading Tree prefabs: {ex}");
                }
            }
            finally
            {
                // Unload(false) releases the bundle's own data but leaves already loaded assets
                // alive, which keeps every static GameObject field usable by the Add methods that
                // follow in Awake. Passing true would also destroy those loaded assets.
                NBFBundle.Unload(false);
            }
        }

        /// <summary>
        /// Registers 28 fractured rock prefabs with PrefabManager: 2 moss rocks, 6 moss stones, 6
        /// lava stones, 2 larger lava rocks, 5 lava cliffs and 7 ice rocks. It runs on every start
        /// whatever the biome toggles are. All registrations share one try, so a throw skips every
        /// later one.
        /// </summary>
        private void AddFracturedRocks()
        {
            try
            {
                CustomPrefab cp = new CustomPrefab(MossRocksFrac1, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp);

                CustomPrefab cp2 = new CustomPrefab(MossRocksFrac2, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp2);

                CustomPrefab cp3 = new CustomPrefab(LavaRockFrac1, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp3);

                CustomPrefab cp4 = new CustomPrefab(LavaRockFrac2, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp4);

                CustomPrefab cp5 = new CustomPrefab(LavaRockFrac3, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp5);

                CustomPrefab cp6 = new CustomPrefab(LavaRockFrac4, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp6);

                CustomPrefab cp7 = new CustomPrefab(LavaRockFrac5, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp7);

                CustomPrefab cp8 = new CustomPrefab(LavaRockFrac6, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp8);

                CustomPrefab cp9 = new CustomPrefab(LavaRockFracM1, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp9);

                CustomPrefab cp10 = new CustomPrefab(LavaRockFracM2, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp10);

                CustomPrefab cp11 = new CustomPrefab(LavaCliffFrac1, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp11);

                CustomPrefab cp12 = new CustomPrefab(LavaCliffFrac2, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp12);

                CustomPrefab cp13 = new CustomPrefab(LavaCliffFrac3, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp13);

                CustomPrefab cp14 = new CustomPrefab(LavaCliffFrac4, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp14);

                CustomPrefab cp15 = new CustomPrefab(LavaCliffFrac5, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp15);

                CustomPrefab cp16 = new CustomPrefab(MossStoneFrac1, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp16);

                CustomPrefab cp17 = new CustomPrefab(MossStoneFrac2, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp17);

                CustomPrefab cp18 = new CustomPrefab(MossStoneFrac3, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp18);

                CustomPrefab cp19 = new CustomPrefab(MossStoneFrac4, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp19);

                CustomPrefab cp20 = new CustomPrefab(MossStoneFrac5, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp20);

                CustomPrefab cp21 = new CustomPrefab(MossStoneFrac6, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp21);

                // The ice entries register IceRockFrac1, then 3 to 7, with IceRockFrac2 added last
                // as cp28, so all seven ice fractures are covered.
                CustomPrefab cp22 = new CustomPrefab(IceRockFrac1, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp22);

                CustomPrefab cp23 = new CustomPrefab(IceRockFrac3, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp23);

                CustomPrefab cp24 = new CustomPrefab(IceRockFrac4, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp24);

                CustomPrefab cp25 = new CustomPrefab(IceRockFrac5, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp25);

                CustomPrefab cp26 = new CustomPrefab(IceRockFrac6, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp26);

                CustomPrefab cp27 = new CustomPrefab(IceRockFrac7, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp27);

                CustomPrefab cp28 = new CustomPrefab(IceRockFrac2, fixReference: true);
                PrefabManager.Instance.AddPrefab(cp28);
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Fractured Rock prefabs: {ex}");
            }
        }

        /// <summary>
        /// Turns off four vanilla Meadows clutter entries by name. It is invoked by Jotunn's
        /// OnVanillaLocationsAvailable event, not called from Awake. The strings are passed to
        /// GetClutter exactly as written, spaces included. An exception from any lookup or
        /// assignment skips the remaining entries and is logged.
        /// </summary>
        private void DisableMeadowsClutter()
        {
            try
            {
                // Setting m_enabled to false keeps the vanilla entry in place but switched off, so
                // the replacement grasses added in Awake become the Meadows cover.
                Clutter c2 = ZoneManager.Instance.GetClutter("grass green");
                c2.m_enabled = false;

                Clutter c3 = ZoneManager.Instance.GetClutter("grass green short");
                c3.m_enabled = false;

                Clutter c4 = ZoneManager.Instance.GetClutter("meadows shrubs");
                c4.m_enabled = false;

                Clutter c5 = ZoneManager.Instance.GetClutter("meadows ormbunke");
                c5.m_enabled = false;
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while modifing Meadows Clutter: {ex}");
            }
        }

        /// <summary>
        /// Turns off four vanilla Black Forest clutter entries when Jotunn raises
        /// OnVanillaLocationsAvailable. Any exception ends the method early and is logged, and the
        /// entries after the failing one stay enabled.
        /// </summary>
        private void DisableBlackForestClutter()
        {
            try
            {
                Clutter c2 = ZoneManager.Instance.GetClutter("forest shrubs large");
                c2.m_enabled = false;

                Clutter c3 = ZoneManager.Instance.GetClutter("forest groundcover short brown");
                c3.m_enabled = false;

                Clutter c4 = ZoneManager.Instance.GetClutter("forest groundcover");
                c4.m_enabled = false;

                Clutter c5 = ZoneManager.Instance.GetClutter("deepforest ormbunke");
                c5.m_enabled = false;
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while modifing Meadows Clutter: {ex}");
            }
        }

        /// <summary>
        /// Turns off the two vanilla swamp clutter entries. As in the other handlers, a failing
        /// lookup stops the method and the second entry is left as it was.
        /// </summary>
        private void DisableSwampClutter()
        {
            try
            {
                Clutter c2 = ZoneManager.Instance.GetClutter("swampgrass");
                c2.m_enabled = false;

                // This name is passed with a capital M, exactly as written, unlike the lower-case
                // names in the other handlers.
                Clutter c3 = ZoneManager.Instance.GetClutter("Marsh ormbunke");
                c3.m_enabled = false;
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while modifing Swamp Clutter: {ex}");
            }
        }

        /// <summary>
        /// Turns off two vanilla Plains grass entries, leaving the four replacement grasses from
        /// AddPlainsClutter as the Plains cover.
        /// </summary>
        private void DisablePlainsClutter()
        {
            try
            {
                Clutter c2 = ZoneManager.Instance.GetClutter("heath grass");
                c2.m_enabled = false;

                Clutter c3 = ZoneManager.Instance.GetClutter("heath grass green");
                c3.m_enabled = false;
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while modifing Plains Clutter: {ex}");
            }
        }

        /// <summary>
        /// Adds four underwater clutter types tagged with the Meadows biome. Altitude -10 to -1
        /// keeps them below the water line, and the ocean depth check also limits them to water 1
        /// to 10 units deep. A seabed point 5 units under the surface (altitude -5) passes both
        /// checks; one 0.5 units under (altitude -0.5) fails the -1 ceiling. Each entry is built
        /// and added on its own, so a later failure leaves the earlier ones added.
        /// </summary>
        private void AddClutterCoast()
        {
            try
            {
                // TerrainTilt is set on all four coastal entries, so the coral and seaweed follow
                // the slope of the seabed, up to the 60 tilt limit.
                CustomClutter newClutter1 = new CustomClutter(Coral1c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = 30,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.9f,
                    ScaleMax = 1.3f,
                    MaxTilt = 60f,
                    MinAltitude = -10f,
                    MaxAltitude = -1f,
                    OceanDepthCheck = true,
                    MinOceanDepth = 1f,
                    MaxOceanDepth = 10f,
                    TerrainTilt = true
                });
                // AddCustomClutter hands the entry to ZoneManager, which adds it to the game's
                // clutter alongside the vanilla entries.
                ZoneManager.Instance.AddCustomClutter(newClutter1);

                CustomClutter newClutter2 = new CustomClutter(Coral2c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = 30,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.9f,
                    ScaleMax = 1.3f,
                    MaxTilt = 60f,
                    MinAltitude = -10f,
                    MaxAltitude = -1f,
                    OceanDepthCheck = true,
                    MinOceanDepth = 1f,
                    MaxOceanDepth = 10f,
                    TerrainTilt = true
                });
                ZoneManager.Instance.AddCustomClutter(newClutter2);

                CustomClutter newClutter3 = new CustomClutter(Coral3c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = 50,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.9f,
                    ScaleMax = 1.3f,
                    MaxTilt = 60f,
                    MinAltitude = -10f,
                    MaxAltitude = -1f,
                    OceanDepthCheck = true,
                    MinOceanDepth = 1f,
                    MaxOceanDepth = 10f,
                    TerrainTilt = true
                });
                // The seaweeds get 50 per zone against 30 for the corals, so the four entries
                // total 30 + 30 + 50 + 50 = 160 per zone.
                ZoneManager.Instance.AddCustomClutter(newClutter3);

                CustomClutter newClutter4 = new CustomClutter(Coral4c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = 50,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.9f,
                    ScaleMax = 1.3f,
                    MaxTilt = 60f,
                    MinAltitude = -10f,
                    MaxAltitude = -1f,
                    OceanDepthCheck = true,
                    MinOceanDepth = 1f,
                    MaxOceanDepth = 10f,
                    TerrainTilt = true
                });
                ZoneManager.Instance.AddCustomClutter(newClutter4);
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Coastal Clutter: {ex}");
            }
        }

        /// <summary>
        /// Builds a one-entry list and adds it in a loop, the same pattern the larger Add methods
        /// use. ZoneManager.AnyBiomeOf combines Swamp and Mistlands into one flags value, so this
        /// single clutter appears in both biomes at 3 per zone from altitude 0.15 upward.
        /// </summary>
        private void AddWeedClutter()
        {
            try
            {
                // The whole list is built before anything is added, so an exception while
                // constructing the entry means nothing is added.
                var clutters = new List<CustomClutter>
                {
                    new CustomClutter(Weed1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.Swamp, Heightmap.Biome.Mistlands),
                        Instanced = false,
                        Amount = 3,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 0.5f,
                        ScaleMax = 1f,
                        MaxTilt = 30f,
                        MinAltitude = 0.15f,
                        MaxAltitude = 1000f
                    })
                };
                // Entries are added in list order; a throw partway leaves the earlier ones added
                // and skips the rest.
                foreach (CustomClutter clutter in clutters)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Shore Clutter: {ex}");
            }
        }

        /// <summary>
        /// Adds 21 flower entries: four Meadows, three Black Forest, four Swamp, three Mountain,
        /// four Plains and three Mistlands. Each uses 2 per zone except Flower8c in the Mistlands
        /// at 3, giving 8 for Meadows, Swamp and Plains, 6 for Black Forest and Mountain, and 7 for
        /// the Mistlands. The first flower listed for each biome scales 0.5 to 1 and the others
        /// 0.85 to 1.25. Swamp flowers start at altitude 0.15 or 0 instead of 0.5.
        /// </summary>
        private void AddFlowerClutter()
        {
            try
            {
                // All 21 entries are constructed before the loop runs, so an exception while
                // building any one of them means no flower is added at all.
                var clutters = new List<CustomClutter>
                {
                new CustomClutter(Flower1c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower23c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower24c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower15c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Meadows,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower2c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower19c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower20c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.BlackForest,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower3c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.15f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower10c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.15f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower13c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower14c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Swamp,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower4c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mountain,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower21c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mountain,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower22c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mountain,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower5c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower17c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower18c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower16c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Plains,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower8c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = 3,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower11c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                }),
                new CustomClutter(Flower12c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = 2,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.85f,
                    ScaleMax = 1.25f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                })
                };
                // Adding runs in list order; a throw here leaves the earlier flowers added and
                // skips the remaining ones.
                foreach (CustomClutter clutter in clutters)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Shore Clutter: {ex}");
            }

        }
        /// <summary>
        /// Adds the seven Meadows replacement grasses, each reading its amount from MeadowsGrassNV
        /// at this moment. All share scale 1 to 1.75, tilt up to 30, altitude 0.4 to 1000, and
        /// TerrainTilt, which aligns each piece with the slope. The amounts are copied as ints, so
        /// later config edits do not reach these entries.
        /// </summary>
        private void AddMeadowsClutter()
        {
            try
            {
                // The list is complete before the first AddCustomClutter call, so a construction
                // failure adds none of the seven grasses.
                var clutters = new List<CustomClutter>
                {
                    new CustomClutter(Grass1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Meadows,
                        Instanced = false,
                        Amount = MeadowsGrass1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 1.75f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Grass2c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Meadows,
                        Instanced = false,
                        Amount = MeadowsGrass2V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 1.75f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Grass3c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Meadows,
                        Instanced = false,
                        Amount = MeadowsGrass3V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 1.75f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Grass4c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Meadows,
                        Instanced = false,
                        Amount = MeadowsGrass4V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 1.75f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Grass5c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Meadows,
                        Instanced = false,
                        Amount = MeadowsGrass5V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 1.75f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Grass6c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Meadows,
                        Instanced = false,
                        Amount = MeadowsGrass6V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 1.75f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Grass7c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Meadows,
                        Instanced = false,
                        Amount = MeadowsGrass7V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 1.75f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    })
                };
                // A throw partway through this loop leaves the grasses before it added and skips
                // the rest.
                foreach (CustomClutter clutter in clutters)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Meadows Clutter: {ex}");
            }
        }

        /// <summary>
        /// Adds nineteen Black Forest entries, each with its BF amount. The tilt limit is 25 for
        /// all of them, tighter than the 30 used for Meadows and Plains. Scale ranges differ by
        /// kind: the ivy and large fern use 1 to 1.75, the four single ferns 1.25 to 2, and the
        /// grasses, plants, shaggies, lily and ground plants 1 to 2.5.
        /// </summary>
        private void AddBlackForestClutter()
        {
            try
            {
                // Every amount is read while the list is built, so the values in effect here are
                // the ones the config held at startup.
                var clutters = new List<CustomClutter>
                {
                    new CustomClutter(ForestIvy1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFIvy1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 1.75f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Ferns1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFFerns1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 1.75f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Fern1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFFern1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1.25f,
                        ScaleMax = 2f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Fern2c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFFern2V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1.25f,
                        ScaleMax = 2f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Fern3c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFFern3V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1.25f,
                        ScaleMax = 2f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(Fern4c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFFern4V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1.25f,
                        ScaleMax = 2f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestGrass1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFGrass1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestGrass2c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFGrass2V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestGrass3c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFGrass3V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestGrass4c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFGrass4V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestPlant1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFPlant1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestPlant2c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFPlant2V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestPlant3c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFPlant3V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestPlant4c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFPlant4V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestShaggy1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFShaggy1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestShaggy2c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFShaggy2V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestLily1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFLily1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestGround1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFGround1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(ForestGround2c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.BlackForest,
                        Instanced = false,
                        Amount = BFGround2V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 25f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    })
                };
                // Entries are added in list order, ivy first and ground plants last.
                foreach (CustomClutter clutter in clutters)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Black Forest Clutter: {ex}");
            }
        }

        /// <summary>
        /// Adds the six swamp entries in two bands. The grasses cover altitude 0.05 to 100 at scale
        /// 0.85 to 1.75, and the plants cover -0.1 to 10 at scale 1.5 to 3. The negative floor lets
        /// plants sit just below the water line, and the cap of 10 keeps them near it. A point at
        /// altitude 12 gets grass but none of the four plants.
        /// </summary>
        private void AddSwampClutter()
        {
            try
            {
                // All six entries are constructed before any is added, so a construction failure
                // adds none of them.
                var clutters = new List<CustomClutter>
                {
                    new CustomClutter(SwampGrass1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Swamp,
                        Instanced = false,
                        Amount = SwampGrass1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 0.85f,
                        ScaleMax = 1.75f,
                        MaxTilt = 30f,
                        MinAltitude = 0.05f,
                        MaxAltitude = 100f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(SwampGrass2c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Swamp,
                        Instanced = false,
                        Amount = SwampGrass2V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 0.85f,
                        ScaleMax = 1.75f,
                        MaxTilt = 30f,
                        MinAltitude = 0.05f,
                        MaxAltitude = 100f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(SwampPlant1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Swamp,
                        Instanced = false,
                        Amount = SwampPlant1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1.5f,
                        ScaleMax = 3f,
                        MaxTilt = 30f,
                        MinAltitude = -0.1f,
                        MaxAltitude = 10f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(SwampPlant2c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Swamp,
                        Instanced = false,
                        Amount = SwampPlant2V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1.5f,
                        ScaleMax = 3f,
                        MaxTilt = 30f,
                        MinAltitude = -0.1f,
                        MaxAltitude = 10f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(SwampPlant3c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Swamp,
                        Instanced = false,
                        Amount = SwampPlant3V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1.5f,
                        ScaleMax = 3f,
                        MaxTilt = 30f,
                        MinAltitude = -0.1f,
                        MaxAltitude = 10f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(SwampPlant4c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Swamp,
                        Instanced = false,
                        Amount = SwampPlant4V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1.5f,
                        ScaleMax = 3f,
                        MaxTilt = 30f,
                        MinAltitude = -0.1f,
                        MaxAltitude = 10f,
                        TerrainTilt = true
                    })
                };
                // Adding stops at the first throw; the entries before it remain added.
                foreach (CustomClutter clutter in clutters)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Shore Clutter: {ex}");
            }

        }

        /// <summary>
        /// Adds the four Plains grasses, each with scale 1 to 2.5, tilt up to 30, altitude 0.4 to
        /// 1000 and TerrainTilt, and each amount read from PlainsGrassNV.
        /// </summary>
        private void AddPlainsClutter()
        {
            try
            {
                var clutters = new List<CustomClutter>
                {
                    new CustomClutter(PlainsGrass1c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Plains,
                        Instanced = false,
                        Amount = PlainsGrass1V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(PlainsGrass2c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Plains,
                        Instanced = false,
                        Amount = PlainsGrass2V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(PlainsGrass3c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Plains,
                        Instanced = false,
                        Amount = PlainsGrass3V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    }),
                    new CustomClutter(PlainsGrass4c, fixReference: true, new ClutterConfig
                    {
                        Enabled = true,
                        Biome = Heightmap.Biome.Plains,
                        Instanced = false,
                        Amount = PlainsGrass4V.Value,
                        OnUncleared = true,
                        OnCleared = false,
                        ScaleMin = 1,
                        ScaleMax = 2.5f,
                        MaxTilt = 30f,
                        MinAltitude = 0.4f,
                        MaxAltitude = 1000f,
                        TerrainTilt = true
                    })
                };
                // Entries are added in list order and stop at the first throw.
                foreach (CustomClutter clutter in clutters)
                {
                    ZoneManager.Instance.AddCustomClutter(clutter);
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Plains Clutter: {ex}");
            }
        }

        /// <summary>
        /// Adds the four Mistlands ground clutter entries one at a time rather than through a list,
        /// so a failure on a later entry leaves the earlier ones added. Scale ranges differ by
        /// asset, from 0.5 to 1.1 for Mistlands2c to 0.7 to 1.2 for the grass. No TerrainTilt is
        /// set, unlike in the replacement sets.
        /// </summary>
        private void AddMistlandsClutter()
        {
            try
            {
                // Each clutter is built and added before the next is constructed, which is why a
                // failing later entry does not undo earlier ones.
                var cc1 = new CustomClutter(Mistlands1c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = MistlandsClutter1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.7f,
                    ScaleMax = 1.1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(cc1);

                var cc2 = new CustomClutter(Mistlands2c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = MistlandsClutter2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.5f,
                    ScaleMax = 1.1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(cc2);

                var cc3 = new CustomClutter(Mistlands3c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = MistlandsClutter3V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.7f,
                    ScaleMax = 1.2f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(cc3);

                var cc4 = new CustomClutter(Mistlands4c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.Mistlands,
                    Instanced = false,
                    Amount = MistlandsClutter4V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.6f,
                    ScaleMax = 1.1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(cc4);
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while loading Mistlands Clutter: {ex}");
            }
        }

        /// <summary>
        /// Adds sixteen Mistlands vegetation entries: two moss rocks (Max 5), six moss stones (Max
        /// 3), six bushes (Max 7), the hardwood tree (Max 7) and the willow (Max 8). Max caps the
        /// count per zone, while GroupSizeMin, GroupSizeMax and GroupRadius cluster placements; a
        /// bush group holds 2 to 5 within 64 units. BlockCheck is set on all of them, and the rocks
        /// get GroundOffset -0.1 so they sit slightly sunk.
        /// </summary>
        private void AddMistlandVegetation()
        {
            try
            {
                // The willow alone allows slopes up to 40; every other Mistlands entry stops at
                // 30.
                var vegetations = new List<CustomVegetation>
                {
                    new CustomVegetation(MossRocks1, fixReference: true, new VegetationConfig
                    {
                        Max = 5f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(MossRocks2, fixReference: true, new VegetationConfig
                    {
                        Max = 5f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 5,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(MossStone1, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(MossStone2, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(MossStone3, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(MossStone4, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(MossStone5, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(MossStone6, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(Bush1, fixReference: true, new VegetationConfig
                    {
                        Max = 7f,
                        GroupSizeMin = 2,
                        GroupSizeMax = 5,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(Bush2, fixReference: true, new VegetationConfig
                    {
                        Max = 7f,
                        GroupSizeMin = 2,
                        GroupSizeMax = 5,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(Bush3, fixReference: true, new VegetationConfig
                    {
                        Max = 7f,
                        GroupSizeMin = 2,
                        GroupSizeMax = 5,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(Bush4, fixReference: true, new VegetationConfig
                    {
                        Max = 7f,
                        GroupSizeMin = 2,
                        GroupSizeMax = 5,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(Bush5, fixReference: true, new VegetationConfig
                    {
                        Max = 7f,
                        GroupSizeMin = 2,
                        GroupSizeMax = 5,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(Bush6, fixReference: true, new VegetationConfig
                    {
                        Max = 7f,
                        GroupSizeMin = 2,
                        GroupSizeMax = 5,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(HardwoodTree1, fixReference: true, new VegetationConfig
                    {
                        Max = 7f,
                        GroupSizeMin = 3,
                        GroupSizeMax = 10,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(WillowTree1, fixReference: true, new VegetationConfig
                    {
                        Max = 8f,
                        GroupSizeMin = 3,
                        GroupSizeMax = 10,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.Mistlands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 40f
                    })
                };
                // AddCustomVegetation hands each entry to ZoneManager. As with the clutter lists,
                // the list is complete before the first call.
                foreach (CustomVegetation vegetation in vegetations)
                {
                    ZoneManager.Instance.AddCustomVegetation(vegetation);
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Mistlands Vegetation: {ex}");
            }
        }

        /// <summary>
        /// Adds the single Deep North grass with its configured amount, scaled 0.7 to 1.2 at
        /// altitude 0.5 to 1000. Any exception is logged and the method returns.
        /// </summary>
        private void AddDeepNorthClutter()
        {
            try
            {
                // With the default amount of 3, a Deep North zone gets very little of this grass
                // compared with the hundreds set for the replacement biomes.
                var cc1 = new CustomClutter(DeepNorth1c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.DeepNorth,
                    Instanced = false,
                    Amount = DeepNorthGrass1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.7f,
                    ScaleMax = 1.2f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(cc1);
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Deep North Clutter: {ex}");
            }

        }

        /// <summary>
        /// Adds fourteen Deep North entries. The seven ice rocks appear at most once per zone each,
        /// alone, sunk 2 units on slopes up to 40, and set no GroupRadius. The trees are limited to
        /// altitude 1 to 60, or 1 to 100 for the two static pines, which are sunk 1 unit and scaled
        /// only 0.9 to 1.1.
        /// </summary>
        private void AddDeepNorthVegetation()
        {
            try
            {
                // SmallPine1 is the only Deep North entry that sets a GroupRadius (64), letting it
                // form pairs; every other entry has a group size of exactly 1 except it.
                var vegetations = new List<CustomVegetation>
                {
                    new CustomVegetation(IceRock1, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 0f,
                        MaxAltitude = 1000f,
                        GroundOffset = -2f,
                        MaxTilt = 40f
                    }),
                    new CustomVegetation(IceRock2, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 0f,
                        MaxAltitude = 1000f,
                        GroundOffset = -2f,
                        MaxTilt = 40f
                    }),
                    new CustomVegetation(IceRock3, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 0f,
                        MaxAltitude = 1000f,
                        GroundOffset = -2f,
                        MaxTilt = 40f
                    }),
                    new CustomVegetation(IceRock4, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 0f,
                        MaxAltitude = 1000f,
                        GroundOffset = -2f,
                        MaxTilt = 40f
                    }),
                    new CustomVegetation(IceRock5, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 0f,
                        MaxAltitude = 1000f,
                        GroundOffset = -2f,
                        MaxTilt = 40f
                    }),
                    new CustomVegetation(IceRock6, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 0f,
                        MaxAltitude = 1000f,
                        GroundOffset = -2f,
                        MaxTilt = 40f
                    }),
                    new CustomVegetation(IceRock7, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 0f,
                        MaxAltitude = 1000f,
                        GroundOffset = -2f,
                        MaxTilt = 40f
                    }),
                    new CustomVegetation(SmallPine1, fixReference: true, new VegetationConfig
                    {
                        Max = 2f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 2,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 1f,
                        MaxAltitude = 60f,
                        GroundOffset = -0.1f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(Pine1, fixReference: true, new VegetationConfig
                    {
                        Max = 2f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 1f,
                        MaxAltitude = 60f,
                        GroundOffset = -0.33f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(Pine2, fixReference: true, new VegetationConfig
                    {
                        Max = 2f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 1f,
                        MaxAltitude = 60f,
                        GroundOffset = -0.33f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(Pine3, fixReference: true, new VegetationConfig
                    {
                        Max = 2f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 1f,
                        MaxAltitude = 60f,
                        GroundOffset = -0.33f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(Pine4, fixReference: true, new VegetationConfig
                    {
                        Max = 2f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 1f,
                        MaxAltitude = 60f,
                        GroundOffset = -0.33f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(StaticPine1, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.1f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 1f,
                        MaxAltitude = 100f,
                        GroundOffset = -1f,
                        MaxTilt = 30f
                    }),
                    new CustomVegetation(StaticPine2, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        BlockCheck = true,
                        ScaleMin = 0.9f,
                        ScaleMax = 1.1f,
                        Biome = Heightmap.Biome.DeepNorth,
                        MinAltitude = 1f,
                        MaxAltitude = 100f,
                        GroundOffset = -1f,
                        MaxTilt = 30f
                    })
                };
                // Entries are added in list order, ice rocks first, then the pines.
                foreach (CustomVegetation vegetation in vegetations)
                {
                    ZoneManager.Instance.AddCustomVegetation(vegetation);
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Deep North Vegetation: {ex}");
            }

        }

        /// <summary>
        /// Adds two Ash Lands plants, scaled 0.7 to 1.1 at altitude 0.5 to 1000, each added as soon
        /// as it is built.
        /// </summary>
        private void AddAshLandsClutter()
        {
            try
            {
                // Ashlands2c takes its amount from AshLandsPlant1V, so the field numbers and the
                // config numbers are offset by one here.
                var cc2 = new CustomClutter(Ashlands2c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.AshLands,
                    Instanced = false,
                    Amount = AshLandsPlant1V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.7f,
                    ScaleMax = 1.1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(cc2);

                var cc3 = new CustomClutter(Ashlands3c, fixReference: true, new ClutterConfig
                {
                    Enabled = true,
                    Biome = Heightmap.Biome.AshLands,
                    Instanced = false,
                    Amount = AshLandsPlant2V.Value,
                    OnUncleared = true,
                    OnCleared = false,
                    ScaleMin = 0.7f,
                    ScaleMax = 1.1f,
                    MaxTilt = 30f,
                    MinAltitude = 0.5f,
                    MaxAltitude = 1000f
                });
                ZoneManager.Instance.AddCustomClutter(cc3);
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Ash Lands Clutter: {ex}");
            }
        }

        /// <summary>
        /// Adds thirteen Ash Lands rock entries in three sizes. Six stones reach up to 3 per zone
        /// in groups of 1 to 3, sunk 0.1; two larger rocks reach up to 2, sunk 0.25; five cliffs
        /// appear at most once per zone, alone (GroupRadius 0), sunk 1. All allow slopes up to 25
        /// except LavaCliff2 at 15, so that cliff only lands on flatter ground.
        /// </summary>
        private void AddAshLandsVegetation()
        {
            try
            {
                // The list is built in full before registration, so a construction failure adds
                // none of the thirteen rocks.
                var vegetations = new List<CustomVegetation>
                {
                    new CustomVegetation(LavaRock1, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.5f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaRock2, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.5f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaRock3, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.5f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaRock4, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.5f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaRock5, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.5f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaRock6, fixReference: true, new VegetationConfig
                    {
                        Max = 3f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1.1f,
                        ScaleMax = 1.5f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.1f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaRockM1, fixReference: true, new VegetationConfig
                    {
                        Max = 2f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        GroundOffset = -0.25f,
                        BlockCheck = true,
                        ScaleMin = 1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaRockM2, fixReference: true, new VegetationConfig
                    {
                        Max = 2f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 3,
                        GroupRadius = 64f,
                        BlockCheck = true,
                        ScaleMin = 1f,
                        ScaleMax = 1.4f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        GroundOffset = -0.25f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaCliff1, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        GroupRadius = 0f,
                        GroundOffset = -1f,
                        BlockCheck = true,
                        ScaleMin = 0.8f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaCliff2, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        GroupRadius = 0f,
                        GroundOffset = -1f,
                        BlockCheck = true,
                        ScaleMin = 0.8f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 15f
                    }),
                    new CustomVegetation(LavaCliff3, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        GroupRadius = 0f,
                        GroundOffset = -1f,
                        BlockCheck = true,
                        ScaleMin = 0.8f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaCliff4, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        GroupRadius = 0f,
                        GroundOffset = -1f,
                        BlockCheck = true,
                        ScaleMin = 0.8f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 25f
                    }),
                    new CustomVegetation(LavaCliff5, fixReference: true, new VegetationConfig
                    {
                        Max = 1f,
                        GroupSizeMin = 1,
                        GroupSizeMax = 1,
                        GroupRadius = 0f,
                        GroundOffset = -1f,
                        BlockCheck = true,
                        ScaleMin = 0.8f,
                        ScaleMax = 1.3f,
                        Biome = Heightmap.Biome.AshLands,
                        MinAltitude = 1f,
                        MaxAltitude = 1000f,
                        MaxTilt = 25f
                    })
                };
                // Registration follows list order: stones, then the larger rocks, then the cliffs.
                foreach (CustomVegetation vegetation in vegetations)
                {
                    ZoneManager.Instance.AddCustomVegetation(vegetation);
                }
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding Ash Lands Vegetation: {ex}");
            }
        }

        /// <summary>
        /// Writes a fixed list of asset names to the Unity log, one Debug.Log per name. The list is
        /// written out by hand rather than read from the bundle. It covers only part of what the
        /// Load methods load and includes names that no LoadAsset call in this class requests.
        /// </summary>
        private void PrintPrefabNames()
        {
            // Each name goes out as its own log line, with no prefix or grouping by biome.
            Debug.Log("SmallRockA_NB");
            Debug.Log("MediumRockA_NB");
            Debug.Log("SmallRockA_Frac_NB");
            Debug.Log("MediumRockA_Frac_NB");
            Debug.Log("SmallStonesA_NB");
            Debug.Log("MediumStonesA_NB");
            Debug.Log("FlowerPurpleA_NB");
            Debug.Log("FlowerRedA_NB");
            Debug.Log("FlowerBlueA_NB");
            Debug.Log("FlowerWhiteA_NB");
            Debug.Log("FlowerYellowA_NB");
            Debug.Log("FlowerTropicalRedA_NB");
            Debug.Log("FlowerTropicalRedB_NB");
            Debug.Log("FlowerPurpleB_NB");
            Debug.Log("BushGreenA_NB");
            Debug.Log("BushGreenB_NB");
            Debug.Log("BushGreenC_NB");
            Debug.Log("BushGreenD_NB");
            Debug.Log("BushGreenE_NB");
            Debug.Log("BushYellowA_NB");
            Debug.Log("CoralA_NB");
            Debug.Log("CoralB_NB");
            Debug.Log("SeaweedA_NB");
            Debug.Log("SeaweedB_NB");
            Debug.Log("Ferns_NB");
            Debug.Log("FernA_NB");
            Debug.Log("FernB_NB");
            Debug.Log("FernC_NB");
            Debug.Log("FernD_NB");
            Debug.Log("CalamusA_NB");
            Debug.Log("Dracaena_NB");
            Debug.Log("GrassA_NB");
            Debug.Log("PhilodendronA_NB");
            Debug.Log("HardWoodTreeA_NB");
            Debug.Log("HardWoodTreeB_NB");
            Debug.Log("HardWoodTreeC_NB");
            Debug.Log("DeadTreeA_NB");
            Debug.Log("DeadTreeB_NB");
            Debug.Log("DeadTreeC_NB");
            Debug.Log("DeadTreeD_NB");
            Debug.Log("DeadTreeE_NB");
            Debug.Log("SwampTreeA_NB");
        }
    }
}
