/*
 * Backs the dialog that edits the content of a variable text box. When the Prism dialog service
 * opens it, OnDialogOpened copies the received parameters into bindable properties for the dialog
 * view. On OK the edited Text is sent back and the dialog closes. The title, the Cancel and Help
 * behaviour and the command wiring come from DialogBaseViewModel.
 */
using Prism.Services.Dialogs;
using System.Windows.Controls;
using System.Windows;

namespace WelveMex.ClickerAce.Plugin.ViewModels.Dialogs
{
    /// <summary>
    /// VariableValueEditDialog用ViewModel
    /// </summary>
    public class VariableValueEditDialogViewModel : DialogBaseViewModel
    {
        #region Constructor

        /// <summary>
        /// The base constructor creates the OK, Cancel and Help commands, so nothing more is set up
        /// here.
        /// </summary>
        public VariableValueEditDialogViewModel() { }

        #endregion

        #region IDialogAware Members

        /// <summary>
        /// Each value is taken only when its key is present, so the defaults stay for missing keys.
        /// The keys are the names VariableTextBox sends, and the base call also turns "Caption"
        /// into the window title.
        /// </summary>
        public override void OnDialogOpened(IDialogParameters parameters)
        {
            // Runs first, so Title is set from the same "Caption" value that the next step stores
            // in the Caption property.
            base.OnDialogOpened(parameters);

            if (parameters.ContainsKey(nameof(Caption)))
            {
                Caption = parameters.GetValue<string>(nameof(Caption));
            }
            if (parameters.ContainsKey(nameof(Text)))
            {
                Text = parameters.GetValue<string>(nameof(Text));
            }
            if (parameters.ContainsKey(nameof(Height)))
            {
                // Receives the source text box's ActualHeight.
                Height = parameters.GetValue<double>(nameof(Height));
            }
            if (parameters.ContainsKey(nameof(VariableList)))
            {
                // VariableTextBox always sends this key, with null when its own list is null, so
                // VariableList can be null here.
                VariableList = parameters.GetValue<IVariableParameter[]>(nameof(VariableList));
            }
            if (parameters.ContainsKey(nameof(TextWrapping)))
            {
                // These three steps copy the TextWrapping, AcceptsReturn and
                // VerticalScrollBarVisibility values that the source text box had when the dialog
                // was opened.
                TextWrapping = parameters.GetValue<TextWrapping>(nameof(TextWrapping));
            }
            if (parameters.ContainsKey(nameof(AcceptsReturn)))
            {
                AcceptsReturn = parameters.GetValue<bool>(nameof(AcceptsReturn));
            }
            if (parameters.ContainsKey(nameof(VerticalScrollBarVisibility)))
            {
                VerticalScrollBarVisibility = parameters.GetValue<ScrollBarVisibility>(nameof(VerticalScrollBarVisibility));
            }
        }

        #endregion

        #region Data Fields

        private string _caption;
        public string Caption
        {
            get { return _caption; }
            set { SetProperty(ref _caption, value); }
        }

        private string _text;
        public string Text
        {
            get { return _text; }
            set { SetProperty(ref _text, value); }
        }

        /// <summary>
        /// Stays 0 when no Height key arrives, and VariableTextBox sends its ActualHeight, which is
        /// also 0 before the control has been laid out.
        /// </summary>
        private double _height;
        public double Height
        {
            get { return _height; }
            set { SetProperty(ref _height, value); }
        }

        private bool _isMultiLine;
        public bool IsMultiLine
        {
            get { return _isMultiLine; }
            set { SetProperty(ref _isMultiLine, value); }
        }

        private IVariableParameter[] _variableList;
        public IVariableParameter[] VariableList
        {
            get { return _variableList; }
            set { SetProperty(ref _variableList, value); }
        }

        private TextWrapping _textWrapping;
        public TextWrapping TextWrapping
        {
            get { return _textWrapping; }
            set { SetProperty(ref _textWrapping, value); }
        }

        private bool _acceptsReturn;
        public bool AcceptsReturn
        {
            get { return _acceptsReturn; }
            set { SetProperty(ref _acceptsReturn, value); }
        }

        private ScrollBarVisibility _verticalScrollBarVisibility;
        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return _verticalScrollBarVisibility; }
            set { SetProperty(ref _verticalScrollBarVisibility, value); }
        }

        #endregion

        /// <summary>
        /// Implements the abstract OnOk of DialogBaseViewModel. Cancel keeps the base behaviour,
        /// which closes with ButtonResult.Cancel and no parameters.
        /// </summary>
        protected override void OnOk()
        {
            // Only the edited text is returned; VariableTextBox reads it under the same key.
            RaiseRequestClose(new DialogResult(ButtonResult.OK, new DialogParameters()
                {
                    { nameof(Text), Text },
                }));
        }
    }
}
