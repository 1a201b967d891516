/*
 * Checks PluginCategory's display names and sort priorities for defined and custom categories. It
 * also checks how PluginVersion is built from a number, an int array or a dotted string, and which
 * inputs throw instead.
 */
using System;
using WelveMex.ClickerAce.Plugin.Categories;
using Xunit;

namespace WelveMex.ClickerAce.Plugin.Tests;

public class CategoryAndVersionTests
{
    [Fact]
    public void DefinedCategoryGivesItsNameAndOrderPlusThePriority()
    {
        // Control has the base order 200. Adding the extra 5 gives 205.
        var category = new PluginCategory(DefinedPluginCatetory.Control, 5);

        Assert.Equal("画像認識、条件分岐", category.Name);
        Assert.Equal(205, category.Priority);
    }

    [Fact]
    public void CustomNameTakesTheOrderOfOriginalAndNoneConvertsToNull()
    {
        // A custom name with no priority sorts at 900, while an explicit priority such as 7 is
        // used as given.
        var custom = new PluginCategory("自作");
        // A DefinedPluginCatetory converts implicitly, and None gives null rather than a category.
        PluginCategory none = DefinedPluginCatetory.None;
        PluginCategory mail = DefinedPluginCatetory.Mail;

        Assert.Equal("自作", custom.ToString());
        Assert.Equal(900, custom.Priority);
        Assert.Equal(7, new PluginCategory("自作", 7).Priority);
        Assert.Null(none);
        Assert.Equal(("メール制御", 400), (mail.Name, mail.Priority));
    }

    [Fact]
    public void VersionFromNumbersArrayAndString()
    {
        // One number fills minor and patch with zero. A four-element array keeps only its first
        // three parts.
        Assert.Equal("2.0.0", new PluginVersion(2).ToString());
        Assert.Equal("1.2.3", new PluginVersion(new[] { 1, 2, 3, 4 }).ToString());
        Assert.Equal("3.4.5", new PluginVersion("3.4.5").ToString());
        // A part that is not a number becomes -1 instead of throwing.
        Assert.Equal(-1, new PluginVersion("1.x.3").Minor);
    }

    [Fact]
    public void VersionWithFewerThanThreePartsThrows()
    {
        // Fewer than three parts throws ArgumentException, whether given as a string or an array.
        // A null string throws ArgumentNullException.
        Assert.Throws<ArgumentException>(() => new PluginVersion("1.2"));
        Assert.Throws<ArgumentException>(() => new PluginVersion(new[] { 1, 2 }));
        Assert.Throws<ArgumentNullException>(() => new PluginVersion((string)null));
    }
}
