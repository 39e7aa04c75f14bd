// Test helper: each test process gets its own scratch registry (Mono keeps it in files) and home,
// so no test touches the machine's own store. Test classes derive from it.
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class ScratchHost
{
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "scratch-" + Guid.NewGuid().ToString("N"));
    public static readonly string RepoDir;
    public static readonly string BinDir;

    static ScratchHost()
    {
        Directory.CreateDirectory(Path.Combine(Root, "home"));
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => { try { Directory.Delete(Root, true); } catch { } };
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
        Environment.SetEnvironmentVariable("HOME", Path.Combine(Root, "home"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "home", ".config"));
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "Directory.Build.props")) || Path.GetFileName(dir) == "tests")
        {
            dir = Directory.GetParent(dir).FullName;
        }
        RepoDir = dir;
        BinDir = Path.Combine(dir, "bin");
    }
}
