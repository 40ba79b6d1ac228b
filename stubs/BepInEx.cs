// Plain stand-in for the BepInEx mod loader, which can't be had here: the plug-in base class and its
// attributes, the config folder, the plug-in's log, its settings file, and the chainloader that
// starts the plug-ins of an assembly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Configuration;
using BepInEx.Logging;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID { get; }
        public string Name { get; }
        public Version Version { get; }

        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = new Version(Version);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public string DependencyGUID { get; }

        public BepInDependency(string DependencyGUID) { this.DependencyGUID = DependencyGUID; }
    }

    public static class Paths
    {
        /// <summary>The folder of the settings files; the host sets it.</summary>
        public static string ConfigPath { get; set; } = Path.Combine("BepInEx", "config");
    }

    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        public ConfigFile Config { get; }
        protected ManualLogSource Logger { get; }

        protected BaseUnityPlugin()
        {
            var metadata = GetType().GetCustomAttribute<BepInPlugin>();
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, metadata.GUID + ".cfg"));
            Logger = new ManualLogSource(metadata.Name);
        }
    }

    public class PluginInfo
    {
        public BepInPlugin Metadata { get; internal set; }
        public BaseUnityPlugin Instance { get; internal set; }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public string SourceName { get; }

        public ManualLogSource(string sourceName) { SourceName = sourceName; }

        public void LogWarning(object data) => Log("Warning", data);
        public void LogMessage(object data) => Log("Message", data);

        private void Log(string level, object data) => Console.WriteLine($"[{level,-7}:{SourceName,10}] {data}");
    }
}

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        public static Dictionary<string, PluginInfo> PluginInfos { get; } = new Dictionary<string, PluginInfo>();

        /// <summary>Creates each plug-in of the assembly and calls its Awake, as BepInEx does at a game start.</summary>
        public static void Start(Assembly assembly)
        {
            // Plug-ins start in the order the assembly lists their types, and BepInDependency is
            // never read, unlike BepInEx, which orders plug-ins by their dependencies and skips
            // one whose hard dependency is missing.
            foreach (Type type in assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseUnityPlugin))))
            {
                var metadata = type.GetCustomAttribute<BepInPlugin>();
                if (metadata == null) continue;
                var plugin = (BaseUnityPlugin)Activator.CreateInstance(type, true);
                PluginInfos[metadata.GUID] = new PluginInfo { Metadata = metadata, Instance = plugin };
                type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(plugin, null);
            }
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigDescription
    {
        public string Description { get; }
        public object[] Tags { get; }

        /// <summary>
        /// acceptableValues is dropped, so nothing limits a value, unlike BepInEx, which keeps it
        /// as AcceptableValues and holds values inside it.
        /// </summary>
        public ConfigDescription(string description, object acceptableValues = null, params object[] tags)
        {
            Description = description;
            Tags = tags;
        }
    }

    public abstract class ConfigEntryBase
    {
        public string Section { get; internal set; }
        public string Key { get; internal set; }
        public ConfigDescription Description { get; internal set; }
        public object DefaultValue { get; internal set; }
        public abstract object BoxedValue { get; }
    }

    public class ConfigEntry<T> : ConfigEntryBase
    {
        /// <summary>
        /// Value has no public setter here, unlike BepInEx, where setting it raises SettingChanged
        /// and saves the file when SaveOnConfigSet is on.
        /// </summary>
        public T Value { get; internal set; }

        public override object BoxedValue => Value;
    }

    /// <summary>
    /// A settings file in plain ini form: "[Section]", then for each key its description, type and
    /// default as comments and "Key = value". Values already in the file are read when it is opened,
    /// so a value a person edited there wins over the default at Bind.
    /// </summary>
    public class ConfigFile
    {
        public string ConfigFilePath { get; }
        public bool SaveOnConfigSet { get; set; } = true;

        private readonly List<ConfigEntryBase> entries = new List<ConfigEntryBase>();
        private readonly Dictionary<(string, string), string> fileValues = new Dictionary<(string, string), string>();

        public ConfigFile(string configPath)
        {
            ConfigFilePath = configPath;
            if (!File.Exists(configPath)) return;
            string section = "";
            foreach (string raw in File.ReadAllLines(configPath))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2);
                else if (!line.StartsWith("#") && line.Contains('='))
                {
                    int split = line.IndexOf('=');
                    fileValues[(section, line.Substring(0, split).Trim())] = line.Substring(split + 1).Trim();
                }
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null)
        {
            var entry = new ConfigEntry<T>
            {
                Section = section,
                Key = key,
                Description = configDescription,
                DefaultValue = defaultValue,
                Value = fileValues.TryGetValue((section, key), out string text)
                    ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture)
                    : defaultValue
            };
            // Binding the same section and key again adds a second entry, which Save then writes
            // twice, unlike BepInEx, which returns the entry already bound.
            entries.Add(entry);
            if (SaveOnConfigSet) Save();
            return entry;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(ConfigFilePath)));
            using var writer = new StreamWriter(ConfigFilePath);
            // Only bound entries are written, so a key read from the file but never bound is lost
            // at this save, unlike BepInEx, which keeps such orphaned values and writes them back.
            foreach (var group in entries.GroupBy(e => e.Section).OrderBy(g => g.Key, StringComparer.Ordinal))
            {
                writer.WriteLine($"[{group.Key}]");
                writer.WriteLine();
                foreach (ConfigEntryBase entry in group)
                {
                    if (entry.Description != null) writer.WriteLine($"## {entry.Description.Description}");
                    writer.WriteLine($"# Setting type: {entry.DefaultValue.GetType().Name}");
                    writer.WriteLine($"# Default value: {Format(entry.DefaultValue)}");
                    writer.WriteLine($"{entry.Key} = {Format(entry.BoxedValue)}");
                    writer.WriteLine();
                }
            }
        }

        private static string Format(object value) =>
            value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
