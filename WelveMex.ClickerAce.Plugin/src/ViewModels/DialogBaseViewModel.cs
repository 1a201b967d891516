/*
 * Base for Prism dialog view models: it supplies the window title, the close event, and OK, Cancel
 * and Help commands whose enabled state follows three bool properties. When the dialog opens, the
 * title comes from a "Caption" parameter or, failing that, from the entry assembly's title
 * attribute. OK is left to subclasses, Cancel raises RequestClose with a Cancel result, and Help
 * opens HelpUrl through the shell. OK and Cancel start enabled, but Help starts disabled and is
 * enabled only by setting HelpUrl to a non-empty string.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using System;
using System.Diagnostics;
using System.Reflection;

namespace WelveMex.ClickerAce.Plugin.ViewModels
{
    /// <summary>
    /// ダイアログベースViewModel
    /// </summary>
    public abstract class DialogBaseViewModel : BindableBase, IDialogAware
    {
        #region Dialog Data Fields

        private string _title;
        public virtual string Title
        {
            get { return _title; }
            private set { SetProperty(ref _title, value); }
        }

        public event Action<IDialogResult> RequestClose;

        public virtual void OnDialogOpened(IDialogParameters parameters)
        {
            if (parameters.TryGetValue("Caption", out string title))
            {
                Title = title;
            }
            else
            {
                Title = Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyTitleAttribute>().Title;
            }
        }

        public virtual void OnDialogClosed()
        {
        }

        public virtual bool CanCloseDialog()
        {
            return true;
        }

        #endregion

        #region Command Data Fields and Commands

        private bool _canExecuteOk = true;

        public virtual DelegateCommand OkCommand { get; }

        public bool CanExecuteOk
        {
            get { return _canExecuteOk; }
            set { SetProperty(ref _canExecuteOk, value); }
        }

        private bool _canExecuteCancel = true;

        public virtual DelegateCommand CancelCommand { get; }

        public bool CanExecuteCancel
        {
            get { return _canExecuteCancel; }
            set { SetProperty(ref _canExecuteCancel, value); }
        }

        public virtual DelegateCommand HelpCommand { get; }

        private bool _canExecuteHelp;

        public bool CanExecuteHelp
        {
            get { return _canExecuteHelp; }
            set { SetProperty(ref _canExecuteHelp, value); }
        }

        private string _helpUrl;

        public virtual string HelpUrl
        {
            get { return _helpUrl; }
            // The callback runs only when the stored value actually changes, and keeps
            // CanExecuteHelp in step with it: a null or empty URL disables Help, and any other
            // string enables it.
            set { SetProperty(ref _helpUrl, value, () => CanExecuteHelp = !string.IsNullOrEmpty(value)); }
        }

        #endregion

        public DialogBaseViewModel()
        {
            // ObservesProperty makes each command re-query its CanExecute whenever the matching
            // property raises PropertyChanged, so setting CanExecuteOk alone is enough to grey out
            // or enable the button.
            OkCommand = new DelegateCommand(OnOk, () => CanExecuteOk)
                        .ObservesProperty(() => CanExecuteOk);
            CancelCommand = new DelegateCommand(OnCancel, () => CanExecuteCancel)
                            .ObservesProperty(() => CanExecuteCancel);
            HelpCommand = new DelegateCommand(OnHelp, () => CanExecuteHelp)
                          .ObservesProperty(() => CanExecuteHelp);
        }

        /// <summary>
        /// Prism's dialog service subscribes to RequestClose to close the window. With no
        /// subscriber the call does nothing, and a null result is forwarded unchanged.
        /// </summary>
        public virtual void RaiseRequestClose(IDialogResult dialogResult = null)
        {
            RequestClose?.Invoke(dialogResult);
        }

        protected abstract void OnOk();
        protected virtual void OnCancel()
        {
            try
            {
                RaiseRequestClose(new DialogResult(ButtonResult.Cancel));
            }
            catch (Exception ex)
            {
                // Exceptions thrown by RequestClose handlers are written to the console instead of
                // propagating out of the command.
                Console.WriteLine(ex);
            }
        }

        protected virtual void OnHelp()
        {
            if (string.IsNullOrEmpty(HelpUrl)) { return; }
            try
            {
                var startInfo = new ProcessStartInfo()
                {
                    FileName = HelpUrl,
                    UseShellExecute = true
                };
                // UseShellExecute hands the URL or path to the operating system, which opens it
                // with its default handler, such as a browser.
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
}
