// Starts the plug-in as a game start would, then prints what it did.
// Usage: dotnet run --project example -- [language] [Valharvest] [SupplyCrates]
using System;
using System.IO;
using System.Linq;
using BepInEx;
using BepInEx.Bootstrap;
using Jotunn.Managers;

// The first argument is the language even when it is an add-on name: "dotnet run -- Valharvest"
// installs Valharvest and also asks for the language "Valharvest".
string language = args.Length > 0 ? args[0] : "English";
// Set before the start because each plug-in's constructor builds its settings file path from
// Paths.ConfigPath, giving BepInEx/config/GUID.cfg under the working directory.
Paths.ConfigPath = Path.Combine(Directory.GetCurrentDirectory(), "BepInEx", "config");

// Registered before the start, so the add-ons' prefabs are already in PrefabManager, and
// Valharvest's vegetation joins the game's list together with the plug-in's own at SetupLocations.
Host.InstallAddOns(args.Contains("Valharvest"), args.Contains("SupplyCrates"));
Host.StartGame(typeof(NewBiomeFlora.NBFLocal).Assembly);
// Comes after the start, once the plug-in's patch on SetupLanguage is in place; the game's method
// here only clears the word table, so the words printed below come from that patch.
Localization.instance.SetupLanguage(language);

foreach (PluginInfo plugin in Chainloader.PluginInfos.Values)
{
    Console.WriteLine($"Started {plugin.Metadata.Name} {plugin.Metadata.Version} ({plugin.Metadata.GUID})");
    Console.WriteLine($"Settings: {Path.GetFullPath(plugin.Instance.Config.ConfigFilePath)}");
}

Console.WriteLine($"\nItems ({ItemManager.Instance.Items.Count}): {string.Join(", ", ItemManager.Instance.Items.Select(i => i.ItemPrefab.name))}");
Console.WriteLine($"\nPrefabs ({PrefabManager.Instance.Prefabs.Count}): {string.Join(", ", PrefabManager.Instance.Prefabs.Keys)}");

Console.WriteLine($"\nClutter ({ClutterSystem.instance.m_clutter.Count}): name, biome, amount, enabled");
foreach (ClutterSystem.Clutter clutter in ClutterSystem.instance.m_clutter)
    Console.WriteLine($"  {clutter.m_name,-32} {clutter.m_biome,-48} {clutter.m_amount,4}  {clutter.m_enabled}");

Console.WriteLine($"\nVegetation ({ZoneSystem.instance.m_vegetation.Count}): name, biome, enabled");
foreach (ZoneSystem.ZoneVegetation vegetation in ZoneSystem.instance.m_vegetation)
    Console.WriteLine($"  {vegetation.m_name,-32} {vegetation.m_biome,-48} {vegetation.m_enable}");

Console.WriteLine("\nDrops:");
foreach (var prefab in PrefabManager.Instance.Prefabs.Values.Where(p => p.GetComponent<Pickable>() != null))
    Console.WriteLine($"  {prefab.name,-32} -> {prefab.GetComponent<Pickable>().m_itemPrefab?.name ?? "(nothing)"}");

Console.WriteLine($"\nWords in {language}:");
foreach (string key in new[] { "plant_sapling_beetroot_nb", "item_wheat_nb", "prop_mossrock_nb", "prop_hardwoodtree_nb" })
    Console.WriteLine($"  {key} = {Localization.instance.Localize(key)}");
