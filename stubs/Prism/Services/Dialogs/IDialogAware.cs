// Stand-in for Prism's Prism.Services.Dialogs.IDialogAware: what a dialog's view model offers the
// host application's dialog service.
using System;

namespace Prism.Services.Dialogs
{
    public interface IDialogAware
    {
        string Title { get; }

        event Action<IDialogResult> RequestClose;

        bool CanCloseDialog();

        void OnDialogClosed();

        void OnDialogOpened(IDialogParameters parameters);
    }
}
