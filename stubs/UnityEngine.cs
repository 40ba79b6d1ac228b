// Plain stand-in for the Unity engine (UnityEngine), which can't be had here: objects with a name,
// game objects holding components, and asset bundles read from the placeholder bundle format
// (one asset a line: its name, then any "Component.field=OtherAsset" it carries).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
    }

    public class AssetBundle : Object
    {
        private Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            var lines = new List<string[]>();
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                    var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    bundle.assets[words[0]] = new GameObject(words[0]);
                    lines.Add(words);
                }
            }
            foreach (var words in lines)
            {
                for (int i = 1; i < words.Length; i++)
                {
                    // "Type.field=asset": a component of that type whose field points at another asset.
                    string[] parts = words[i].Split('.', '=');
                    Type type = typeof(AssetBundle).Assembly.GetType(parts[0], true);
                    Component component = bundle.assets[words[0]].AddComponent(type);
                    type.GetField(parts[1]).SetValue(component, bundle.assets[parts[2]]);
                }
            }
            return bundle;
        }

        /// <summary>The named asset, or null when the bundle holds no such name, as in Unity.</summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            if (assets == null) throw new InvalidOperationException("The AssetBundle has been unloaded.");
            return assets.TryGetValue(name, out GameObject asset) ? asset as T : null;
        }

        /// <summary>Releases the bundle; objects already loaded stay alive.</summary>
        public void Unload(bool unloadAllLoadedObjects) { assets = null; }
    }
}
