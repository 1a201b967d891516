/*
 * Drives the dialog view models the way a host's dialog service would: it opens them with
 * DialogParameters, runs their commands, and inspects what RequestClose hands back. MessageDialog
 * and RecordDialog are minimal subclasses, so only base-class behaviour is exercised. The tests
 * cover the caption, Cancel, when Help is enabled, and edit mode versus new mode.
 */
using System;
using Prism.Services.Dialogs;
using WelveMex.ClickerAce.Plugin.ViewModels;
using Xunit;

namespace WelveMex.ClickerAce.Plugin.Tests;

public class DialogViewModelTests
{
    private class MessageDialog : DialogBaseViewModel
    {
        /// <summary>
        /// Left empty because these tests never check what OK does in the plain dialog.
        /// </summary>
        protected override void OnOk() { }
    }

    private class RecordDialog : EditDialogBaseViewModel<IPluginRecord> { }

    [Fact]
    public void CaptionBecomesTitleAndCancelClosesWithCancel()
    {
        var dialog = new MessageDialog();
        IDialogResult closed = null;
        dialog.RequestClose += r => closed = r;

        // The "Caption" parameter becomes the dialog's Title.
        dialog.OnDialogOpened(new DialogParameters { { "Caption", "確認" } });
        // Cancel closes the dialog with ButtonResult.Cancel through RequestClose.
        dialog.CancelCommand.Execute();

        Assert.Equal("確認", dialog.Title);
        Assert.Equal(ButtonResult.Cancel, closed.Result);
    }

    [Fact]
    public void HelpCanRunOnlyOnceHelpUrlIsSet()
    {
        var dialog = new MessageDialog();
        var changed = false;
        // Subscribed before HelpUrl is set, so the notice raised by that change is caught.
        dialog.HelpCommand.CanExecuteChanged += (s, e) => changed = true;

        Assert.False(dialog.HelpCommand.CanExecute());
        // Setting HelpUrl both raises CanExecuteChanged and makes Help runnable.
        dialog.HelpUrl = "https://help.example/";

        Assert.True(changed);
        Assert.True(dialog.HelpCommand.CanExecute());
    }

    [Fact]
    public void EditModeClosesOnOkWithTheRecordUnderValue()
    {
        // A record built with a null plugin is accepted here.
        var record = new DefaultPluginRecord(null);
        var dialog = new RecordDialog();
        IDialogResult closed = null;
        dialog.RequestClose += r => closed = r;

        // With no "Mode" key the dialog opens in edit mode and takes the record from "Value". OK
        // then hands back that same instance, not a copy.
        dialog.OnDialogOpened(new DialogParameters { { "Caption", "編集" }, { "Value", record } });
        dialog.OkCommand.Execute();

        Assert.Equal(ButtonResult.OK, closed.Result);
        Assert.Same(record, closed.Parameters.GetValue<IPluginRecord>("Value"));
    }

    [Fact]
    public void EditModeWithoutValueAndNewModeWithoutPluginThrow()
    {
        // Edit mode needs "Value", and "Mode" set to "new" needs a plugin. Lacking either, opening
        // throws ArgumentException.
        Assert.Throws<ArgumentException>(() => new RecordDialog().OnDialogOpened(new DialogParameters { { "Caption", "編集" } }));
        Assert.Throws<ArgumentException>(() => new RecordDialog().OnDialogOpened(new DialogParameters { { "Caption", "新規" }, { "Mode", "new" } }));
    }
}
