// Stand-in for Prism's Prism.Services.Dialogs.IDialogService. The host application hands in its
// own service, which shows the dialog registered under the name.
using System;

namespace Prism.Services.Dialogs
{
    public interface IDialogService
    {
        void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback);
    }
}
