/*
 * Checks DefaultPluginRecord's CustomTitle: it starts out null, feeds both FlowTitle and
 * ListTitle, and raises one change notice under its own name. It also checks that Clone gives an
 * independent copy.
 */
using System.Collections.Generic;
using Xunit;

namespace WelveMex.ClickerAce.Plugin.Tests;

public class PluginRecordTests
{
    [Fact]
    public void CustomTitleGivesTheTitlesAndRaisesPropertyChanged()
    {
        var record = new DefaultPluginRecord(null);
        var changed = new List<string>();
        record.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

        Assert.Null(record.FlowTitle);
        record.CustomTitle = "ログイン";

        Assert.Equal("ログイン", record.FlowTitle);
        Assert.Equal("ログイン", record.ListTitle);
        // Only CustomTitle is announced; FlowTitle and ListTitle change without notices of their
        // own.
        Assert.Equal(new[] { nameof(record.CustomTitle) }, changed);
    }

    [Fact]
    public void CloneIsASeparateCopy()
    {
        var record = new DefaultPluginRecord(null) { CustomTitle = "元" };

        var clone = (DefaultPluginRecord)record.Clone();
        // Changing the clone must leave the original's title as it was.
        clone.CustomTitle = "複製";

        Assert.Equal("元", record.FlowTitle);
        Assert.Equal("複製", clone.FlowTitle);
    }
}
