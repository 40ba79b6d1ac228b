using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using BepInEx;
using Jotunn.Managers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a test body as one game start: the stand-ins, the plug-in, the example's host and this
/// assembly are loaded afresh, so that nothing of an earlier start (registrations, event handlers,
/// patches) carries over, as in a new process. Values the body captures are copied in.
/// </summary>
sealed class GameStart : AssemblyLoadContext
{
    private static readonly string[] Fresh = { "Stubs", "NewBiomeFlora", "NewBiomeFlora.NoBundle", "Example", "Tests" };

    protected override Assembly Load(AssemblyName name) =>
        Fresh.Contains(name.Name) ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;

    public static void Run(Action body)
    {
        Module tests = new GameStart().LoadFromAssemblyName(typeof(GameStart).Assembly.GetName()).ManifestModule;
        Type closure = tests.ResolveType(body.Target.GetType().MetadataToken);
        object target = RuntimeHelpers.GetUninitializedObject(closure);
        foreach (FieldInfo field in body.Target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            closure.GetField(field.Name).SetValue(target, field.GetValue(body.Target));
        try { tests.ResolveMethod(body.Method.MetadataToken).Invoke(target, null); }
        catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
    }
}

/// <summary>The host's part of a start, as the example does it, and what the tests read back.</summary>
static class Game
{
    public const string Guid = "cynerel.NewBiomeFlora";

    public static string NewConfigDir()
    {
        string dir = Directory.CreateTempSubdirectory("NewBiomeFlora.Tests.").FullName;
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Directory.Delete(dir, true);
        return dir;
    }

    /// <summary>Starts the plug-in with the given settings file text (defaults when null); returns what was logged.</summary>
    public static string Start(string settings = null, string plugin = "NewBiomeFlora", bool valharvest = false, bool supplyCrates = false, string configDir = null)
    {
        Paths.ConfigPath = configDir ?? NewConfigDir();
        if (settings != null) File.WriteAllText(Path.Combine(Paths.ConfigPath, Guid + ".cfg"), settings);
        return Capture(() =>
        {
            Host.InstallAddOns(valharvest, supplyCrates);
            Host.StartGame(Assembly.Load(plugin));
        });
    }

    public static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }

    public static ClutterSystem.Clutter Clutter(string name) => ClutterSystem.instance.m_clutter.Find(c => c.m_name == name);

    public static ZoneSystem.ZoneVegetation Vegetation(string name) => ZoneSystem.instance.m_vegetation.Find(v => v.m_name == name);

    public static string Drop(string pickable) => PrefabManager.Instance.GetPrefab(pickable).GetComponent<Pickable>().m_itemPrefab?.name;
}
