using System.Collections.Generic;
using WelveMex.ClickerAce.Plugin.Commons;
using Xunit;

namespace WelveMex.ClickerAce.Plugin.Tests;

public class VariableExpansionTests
{
    [Fact]
    public void KnownNamesAreReplacedAndUnknownNamesKept()
    {
        var variables = new Dictionary<string, object> { ["user"] = "Taro", ["count"] = 3 };

        var result = CAPluginUtils.GetVarExpansionString("%user% has %count% of %missing%", variables);

        Assert.Equal("Taro has 3 of %missing%", result);
    }
}
