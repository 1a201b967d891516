/*
 * Puts a text file named as a DLL into the plugins folder under the test's base directory, then
 * reloads plugins. The manager must record the file in not_loaded_dlls.data under the library's
 * plugin data folder, and must neither throw nor list a load exception.
 */
using System;
using System.IO;
using WelveMex.ClickerAce.Plugin.Commons;
using Xunit;

namespace WelveMex.ClickerAce.Plugin.Tests;

public class PluginManagerTests
{
    [Fact]
    public void AFileThatIsNotAnAssemblyIsRecordedAndDoesNotStopTheLoad()
    {
        var plugins = Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "plugins")).FullName;
        var notAnAssembly = Path.Combine(plugins, "NotAnAssembly.dll");
        File.WriteAllText(notAnAssembly, "not an assembly");
        var notLoaded = Path.Combine(CAPluginUtils.AppData, "plugins", "WelveMex.ClickerAce.Plugin", "not_loaded_dlls.data");
        // The old record file is removed so the assertion can only match a line written by this
        // reload.
        if (File.Exists(notLoaded)) File.Delete(notLoaded);

        var manager = PluginManager.Instance;
        manager.ReloadPlugin();

        Assert.Empty(manager.PluginLoadExceptionList);
        Assert.Empty(manager.Plugins);
        // Each recorded line starts with the file's full path followed by a comma.
        Assert.Contains(File.ReadAllLines(notLoaded), line => line.StartsWith(notAnAssembly + ","));
        Assert.Null(manager.GetPlugin("Unknown.Plugin"));
    }
}
