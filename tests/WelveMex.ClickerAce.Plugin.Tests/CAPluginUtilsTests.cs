/*
 * Pins down CAPluginUtils. It checks how %name% expansion treats known and unknown names, null
 * text, a null dictionary and null values. It also checks the version numbers GetModuleVersion
 * gives, and that the PluginData and TempData folders exist under AppData.
 */
using System.Collections.Generic;
using System.IO;
using WelveMex.ClickerAce.Plugin.Commons;
using Xunit;

namespace WelveMex.ClickerAce.Plugin.Tests;

public class CAPluginUtilsTests
{
    [Fact]
    public void KnownNamesAreReplacedAndUnknownNamesKept()
    {
        var variables = new Dictionary<string, object> { ["user"] = "Taro", ["count"] = 3 };

        // Traced: %user% becomes Taro, %count% becomes 3 as text, and %missing% is left untouched.
        var result = CAPluginUtils.GetVarExpansionString("%user% has %count% of %missing%", variables);

        Assert.Equal("Taro has 3 of %missing%", result);
    }

    [Fact]
    public void AnUnknownNameLendsItsClosingPercentToTheNextName()
    {
        var variables = new Dictionary<string, object> { ["b"] = "B" };

        // %a% matches nothing, so its closing percent opens %b%. That name expands to B, and the
        // result is "%a" followed by "B".
        Assert.Equal("%aB", CAPluginUtils.GetVarExpansionString("%a%b%", variables));
    }

    [Fact]
    public void NullTextNullDictionaryAndNullValues()
    {
        // Null text gives null, a null dictionary leaves the text as it was, and a null value
        // expands to nothing.
        Assert.Null(CAPluginUtils.GetVarExpansionString(null, null));
        Assert.Equal("%x%", CAPluginUtils.GetVarExpansionString("%x%", null));
        Assert.Equal("[]", CAPluginUtils.GetVarExpansionString("[%x%]", new Dictionary<string, object> { ["x"] = null }));
    }

    [Fact]
    public void ModuleVersionIsTheLibraryFileVersion()
    {
        Assert.Equal(new[] { 1, 0, 0, 0 }, CAPluginUtils.GetModuleVersion());
    }

    [Fact]
    public void PluginDataAndTempDataAreExistingFoldersUnderAppData()
    {
        // The expected folder is named after the test project, while PluginManagerTests looks
        // under the library's own name.
        Assert.Equal(Path.Combine(CAPluginUtils.AppData, "plugins", "WelveMex.ClickerAce.Plugin.Tests"), CAPluginUtils.PluginData);
        Assert.Equal(Path.Combine(CAPluginUtils.AppData, "temp"), CAPluginUtils.TempData);
        // Nothing in this test creates the folders, so they must already exist once the properties
        // have been read.
        Assert.True(Directory.Exists(CAPluginUtils.PluginData));
        Assert.True(Directory.Exists(CAPluginUtils.TempData));
    }
}
