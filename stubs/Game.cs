// Plain stand-in for the game's own types (Valheim), which can't be had here: the biome flags, the
// clutter and zone vegetation lists with the points where the game makes them, the pickable, and the
// localization table. Only what the plug-in, its Jotunn stand-in and the host use.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Heightmap
{
    [Flags]
    public enum Biome
    {
        None = 0,
        Meadows = 1,
        Swamp = 2,
        Mountain = 4,
        BlackForest = 8,
        Plains = 16,
        AshLands = 32,
        DeepNorth = 64,
        Ocean = 256,
        Mistlands = 512
    }
}

public class ClutterSystem : MonoBehaviour
{
    public static ClutterSystem instance;

    public class Clutter
    {
        public string m_name;
        public bool m_enabled = true;
        public Heightmap.Biome m_biome;
        public bool m_instanced;
        public GameObject m_prefab;
        public int m_amount;
        public bool m_onUncleared;
        public bool m_onCleared;
        public float m_scaleMin;
        public float m_scaleMax;
        public float m_maxTilt;
        public float m_minAlt;
        public float m_maxAlt;
        public bool m_oceanDepthCheck;
        public float m_minOceanDepth;
        public float m_maxOceanDepth;
        public bool m_terrainTilt;
    }

    public List<Clutter> m_clutter = new List<Clutter>();

    /// <summary>The game's point where its clutter list is ready.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() { instance = this; }
}

public class ZoneSystem : MonoBehaviour
{
    public static ZoneSystem instance;

    public class ZoneVegetation
    {
        public string m_name;
        public GameObject m_prefab;
        public bool m_enable = true;
        public float m_max;
        public int m_groupSizeMin;
        public int m_groupSizeMax;
        public float m_groupRadius;
        public bool m_blockCheck;
        public float m_scaleMin;
        public float m_scaleMax;
        public Heightmap.Biome m_biome;
        public float m_minAltitude;
        public float m_maxAltitude;
        public float m_groundOffset;
        public float m_maxTilt;
    }

    public List<ZoneVegetation> m_vegetation = new List<ZoneVegetation>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() { instance = this; }

    /// <summary>The game's point where it sets up its locations; the stand-in has none of its own.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetupLocations() { }
}

public class Pickable : MonoBehaviour
{
    public GameObject m_itemPrefab;
}

public class Localization
{
    public static Localization instance { get; } = new Localization();

    private readonly Dictionary<string, string> m_translations = new Dictionary<string, string>();

    /// <summary>The game loads its own words for the language here; the stand-in has none.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetupLanguage(string language) { m_translations.Clear(); }

    private void AddWord(string key, string text) { m_translations[key] = text; }

    /// <summary>The word for the key, or the key in brackets when there is none, as the game shows it.</summary>
    public string Localize(string key) => m_translations.TryGetValue(key, out string text) ? text : "[" + key + "]";
}
