/*
 * Code-behind for the variable value editing view. Its insert command splices a %name% token into
 * the text box in place of the current selection. Its load handler first waits for the UI
 * dispatcher. It then fixes the window's size limits, centres the window on its owner and moves
 * the caret to the end of the text.
 */
using Prism.Commands;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace WelveMex.ClickerAce.Plugin.Views.Dialogs
{
    /// <summary>
    /// VariableValueEditDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class VariableValueEditDialog : UserControl
    {
        public VariableValueEditDialog()
        {
            InitializeComponent();
        }

        private DelegateCommand<string> _variableInsertCommand;
        public DelegateCommand<string> VariableInsertCommand
        {
            get
            {
                return _variableInsertCommand ?? (_variableInsertCommand =
                    new DelegateCommand<string>(ExecuteVariableInsertCommand));
            }
        }

        private void ExecuteVariableInsertCommand(string variableName)
        {
            // Example: for the text "abcdef" with selection start 2, selection length 2 and name
            // "X", the result is "ab%X%ef", and the caret lands at 2 + 3 = 5, just after the
            // token.
            var varString = $"%{variableName}%";
            var selstart = PART_TextBox.SelectionStart;
            var sellen   = PART_TextBox.SelectionLength;
            var builder  = new StringBuilder();
            builder.Append(PART_TextBox.Text.Substring(0, selstart));
            builder.Append(varString);
            builder.Append(PART_TextBox.Text.Substring(selstart + sellen));
            PART_TextBox.Text = builder.ToString();
            PART_TextBox.SelectionStart = (selstart + varString.Length);
            PART_TextBox.SelectionLength = 0;
            PART_TextBox.Focus();
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            await Task.Run(() =>
            {
                System.Windows.Threading.Dispatcher dispatcher;
                // Dispatcher.Invoke blocks this worker thread until the UI thread runs the
                // delegate, which always returns true, so the loop ends after the first Invoke the
                // UI thread serves. The code after the await then resumes on the UI thread.
                do
                {
                    System.Threading.Thread.Sleep(100);
                    dispatcher = Application.Current.Dispatcher;
                }
                while (!dispatcher.Invoke(() => { return true; }));
            });

            if (sender is Window window)
            {
                window.MinWidth = window.ActualWidth;
                window.MinHeight = window.ActualHeight;
                window.SizeToContent = SizeToContent.Manual;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                PART_TextBox.SelectionStart = PART_TextBox.Text?.Length ?? 0;
                VariableButtons.Width = double.NaN;
            }
        }
    }
}
