// A small working replacement for the Jotunn library, which no registry here serves: own code written
// from the plug-in's calls, with only the members that it and the host call. It keeps the items,
// prefabs, clutter and vegetation registered with it, and hands the clutter and vegetation to the
// game's lists at the points where the game makes them, then raises its events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using Jotunn.Configs;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn
{
    public static class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }
}

namespace Jotunn.Utils
{
    public enum CompatibilityLevel { NotEnforced, VersionCheckOnly, EveryoneMustHaveMod, ClientMustHaveMod, ServerMustHaveMod }

    public enum VersionStrictness { None, Major, Minor, Patch }

    /// <summary>Tells which players must have the plug-in; metadata only.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NetworkCompatibilityAttribute : Attribute
    {
        public CompatibilityLevel EnforceModOnClients { get; }
        public VersionStrictness EnforceSameVersion { get; }

        /// <summary>
        /// Nothing reads these values here, unlike Jotunn, which checks them when a player
        /// connects.
        /// </summary>
        public NetworkCompatibilityAttribute(CompatibilityLevel enforceModOnClients, VersionStrictness enforceSameVersion)
        {
            EnforceModOnClients = enforceModOnClients;
            EnforceSameVersion = enforceSameVersion;
        }
    }

    public static class AssetUtils
    {
        /// <summary>Loads the bundle embedded in the assembly under a name ending in bundleName; null when there is none.</summary>
        public static AssetBundle LoadAssetBundleFromResources(string bundleName, Assembly resourceAssembly)
        {
            string resource = resourceAssembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(bundleName));
            if (resource == null) return null;
            using var stream = resourceAssembly.GetManifestResourceStream(resource);
            return AssetBundle.LoadFromStream(stream);
        }
    }
}

namespace Jotunn.Configs
{
    /// <summary>Tags a setting for the in-game configuration manager.</summary>
    public class ConfigurationManagerAttributes
    {
        public bool? IsAdminOnly;
    }

    public class ClutterConfig
    {
        public bool Enabled { get; set; }
        public Heightmap.Biome Biome { get; set; }
        public bool Instanced { get; set; }
        public int Amount { get; set; }
        public bool OnUncleared { get; set; }
        public bool OnCleared { get; set; }
        public float ScaleMin { get; set; }
        public float ScaleMax { get; set; }
        public float MaxTilt { get; set; }
        public float MinAltitude { get; set; }
        public float MaxAltitude { get; set; }
        public bool OceanDepthCheck { get; set; }
        public float MinOceanDepth { get; set; }
        public float MaxOceanDepth { get; set; }
        public bool TerrainTilt { get; set; }

        internal ClutterSystem.Clutter GetClutter(GameObject prefab) => new ClutterSystem.Clutter
        {
            m_name = prefab.name,
            m_prefab = prefab,
            m_enabled = Enabled,
            m_biome = Biome,
            m_instanced = Instanced,
            m_amount = Amount,
            m_onUncleared = OnUncleared,
            m_onCleared = OnCleared,
            m_scaleMin = ScaleMin,
            m_scaleMax = ScaleMax,
            m_maxTilt = MaxTilt,
            m_minAlt = MinAltitude,
            m_maxAlt = MaxAltitude,
            m_oceanDepthCheck = OceanDepthCheck,
            m_minOceanDepth = MinOceanDepth,
            m_maxOceanDepth = MaxOceanDepth,
            m_terrainTilt = TerrainTilt
        };
    }

    public class VegetationConfig
    {
        public float Max { get; set; }
        public int GroupSizeMin { get; set; }
        public int GroupSizeMax { get; set; }
        public float GroupRadius { get; set; }
        public bool BlockCheck { get; set; }
        public float ScaleMin { get; set; }
        public float ScaleMax { get; set; }
        public Heightmap.Biome Biome { get; set; }
        public float MinAltitude { get; set; }
        public float MaxAltitude { get; set; }
        public float GroundOffset { get; set; }
        public float MaxTilt { get; set; }

        internal ZoneSystem.ZoneVegetation GetZoneVegetation(GameObject prefab) => new ZoneSystem.ZoneVegetation
        {
            m_name = prefab.name,
            m_prefab = prefab,
            m_max = Max,
            m_groupSizeMin = GroupSizeMin,
            m_groupSizeMax = GroupSizeMax,
            m_groupRadius = GroupRadius,
            m_blockCheck = BlockCheck,
            m_scaleMin = ScaleMin,
            m_scaleMax = ScaleMax,
            m_biome = Biome,
            m_minAltitude = MinAltitude,
            m_maxAltitude = MaxAltitude,
            m_groundOffset = GroundOffset,
            m_maxTilt = MaxTilt
        };
    }
}

namespace Jotunn.Entities
{
    public class CustomPrefab
    {
        public GameObject Prefab { get; }

        /// <summary>
        /// fixReference is ignored here and in the other Custom constructors, unlike Jotunn, where
        /// true replaces the prefab's mock references with the game's own prefabs.
        /// </summary>
        public CustomPrefab(GameObject prefab, bool fixReference)
        {
            Prefab = prefab ?? throw new ArgumentNullException(nameof(prefab));
        }
    }

    public class CustomItem
    {
        public GameObject ItemPrefab { get; }

        public CustomItem(GameObject itemPrefab, bool fixReference)
        {
            ItemPrefab = itemPrefab ?? throw new ArgumentNullException(nameof(itemPrefab));
        }
    }

    public class CustomClutter
    {
        public GameObject Prefab { get; }
        public ClutterSystem.Clutter Clutter { get; }

        public CustomClutter(GameObject prefab, bool fixReference, ClutterConfig config)
        {
            Prefab = prefab ?? throw new ArgumentNullException(nameof(prefab));
            Clutter = config.GetClutter(prefab);
        }
    }

    public class CustomVegetation
    {
        public GameObject Prefab { get; }
        public ZoneSystem.ZoneVegetation Vegetation { get; }

        public CustomVegetation(GameObject prefab, bool fixReference, VegetationConfig config)
        {
            Prefab = prefab ?? throw new ArgumentNullException(nameof(prefab));
            Vegetation = config.GetZoneVegetation(prefab);
        }
    }
}

namespace Jotunn.Managers
{
    public class PrefabManager
    {
        public static PrefabManager Instance { get; } = new PrefabManager();

        public Dictionary<string, GameObject> Prefabs { get; } = new Dictionary<string, GameObject>();

        /// <summary>Registers the prefab under its name; a name already taken keeps its first prefab.</summary>
        public bool AddPrefab(CustomPrefab customPrefab) => Prefabs.TryAdd(customPrefab.Prefab.name, customPrefab.Prefab);

        public GameObject GetPrefab(string name) => Prefabs.TryGetValue(name, out GameObject prefab) ? prefab : null;
    }

    public class ItemManager
    {
        public static ItemManager Instance { get; } = new ItemManager();

        public List<CustomItem> Items { get; } = new List<CustomItem>();

        /// <summary>
        /// Every item is accepted and a repeat is listed twice, unlike Jotunn, which turns down an
        /// item already added and returns false.
        /// </summary>
        public bool AddItem(CustomItem customItem)
        {
            Items.Add(customItem);
            return true;
        }
    }

    [HarmonyPatch]
    public class ZoneManager
    {
        public static ZoneManager Instance { get; } = new ZoneManager();

        /// <summary>Raised once the game's clutter list, with the custom clutter in it, is ready.</summary>
        public static event Action OnVanillaClutterAvailable;

        /// <summary>Raised once the game's locations and vegetation, with the custom vegetation in it, are set up.</summary>
        public static event Action OnVanillaLocationsAvailable;

        private readonly List<CustomClutter> customClutter = new List<CustomClutter>();
        private readonly List<CustomVegetation> customVegetation = new List<CustomVegetation>();

        static ZoneManager()
        {
            // The patches go in the first time ZoneManager is touched, so custom clutter and
            // vegetation reach the game's lists only if that happens before ClutterSystem.Awake
            // and SetupLocations; Jotunn applies its patches when its own plug-in starts.
            new Harmony(Main.ModGuid).CreateClassProcessor(typeof(ZoneManager)).Patch();
        }

        public static Heightmap.Biome AnyBiomeOf(params Heightmap.Biome[] biomes) =>
            biomes.Aggregate(Heightmap.Biome.None, (all, biome) => all | biome);

        /// <summary>
        /// Repeats are kept here and true is always returned, unlike Jotunn, which refuses clutter
        /// or vegetation already added.
        /// </summary>
        public bool AddCustomClutter(CustomClutter customClutter)
        {
            this.customClutter.Add(customClutter);
            return true;
        }

        public bool AddCustomVegetation(CustomVegetation customVegetation)
        {
            this.customVegetation.Add(customVegetation);
            return true;
        }

        public ClutterSystem.Clutter GetClutter(string name) => ClutterSystem.instance?.m_clutter.Find(c => c.m_name == name);

        public ZoneSystem.ZoneVegetation GetZoneVegetation(string name) => ZoneSystem.instance?.m_vegetation.Find(v => v.m_name == name);

        [HarmonyPatch(typeof(ClutterSystem), nameof(ClutterSystem.Awake)), HarmonyPostfix]
        private static void AddClutter(ClutterSystem __instance)
        {
            __instance.m_clutter.AddRange(Instance.customClutter.Select(c => c.Clutter));
            OnVanillaClutterAvailable?.Invoke();
        }

        [HarmonyPatch(typeof(ZoneSystem), nameof(ZoneSystem.SetupLocations)), HarmonyPostfix]
        private static void AddVegetation(ZoneSystem __instance)
        {
            __instance.m_vegetation.AddRange(Instance.customVegetation.Select(v => v.Vegetation));
            OnVanillaLocationsAvailable?.Invoke();
        }
    }
}
