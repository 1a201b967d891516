/*
 * Text box whose template adds a button that opens the Prism dialog registered under the name of
 * VariableValueEditDialog, for editing the text with variable insertion. The button runs
 * EditCommand, which is enabled only while VariableParameters has at least one entry and does
 * nothing when no DialogService is set. The dialog receives the caption, the text, the current
 * height, a copy of the variable list and the wrapping, return-key and scroll bar settings. On OK,
 * the text box takes the text the dialog returns under "Text".
 */
using WelveMex.ClickerAce.Plugin.Views.Dialogs;
using Prism.Commands;
using Prism.Services.Dialogs;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WelveMex.ClickerAce.Plugin.Views
{
    /// <summary>
    /// VariableTextBox.xaml 相互作用ロジック
    /// </summary>
    public class VariableTextBox : TextBox
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register(nameof(Caption), typeof(string), typeof(VariableTextBox),
                new FrameworkPropertyMetadata(null));

        public string Caption
        {
            // An unset or null caption falls back to a fixed default label.
            get => (string)GetValue(CaptionProperty) ?? "内容";
            set => SetValue(CaptionProperty, value);
        }

        public static readonly DependencyProperty VariableParametersProperty =
            DependencyProperty.Register(
                nameof(VariableParameters),
                typeof(IList<IVariableParameter>),
                typeof(VariableTextBox),
                new FrameworkPropertyMetadata(null, (sender, e) => {
                    // Bindings set the value without calling the CLR setter, so this callback
                    // routes a new non-null list through that setter to refresh EditCommand's
                    // enabled state. A null value is not routed this way.
                    if (sender is VariableTextBox control &&
                        e.NewValue is IList<IVariableParameter> list)
                    {
                        control.VariableParameters = list;
                    }
                }));

        public IList<IVariableParameter> VariableParameters
        {
            get => (IList<IVariableParameter>)GetValue(VariableParametersProperty);
            set
            {
                SetValue(VariableParametersProperty, value);
                EditCommand.RaiseCanExecuteChanged();
            }
        }

        public static readonly DependencyProperty DialogServiceProperty =
            DependencyProperty.Register(nameof(DialogService), typeof(IDialogService), typeof(VariableTextBox),
                new FrameworkPropertyMetadata(null));
        public IDialogService DialogService 
        {
            get => (IDialogService)GetValue(DialogServiceProperty);
            set => SetValue(DialogServiceProperty, value);
        }

        /// <summary>
        /// Points the default style key at this type, so the control picks up its own template from
        /// the theme instead of the plain TextBox template.
        /// </summary>
        static VariableTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(VariableTextBox), new FrameworkPropertyMetadata(typeof(VariableTextBox)));
        }

        #region Template Accessor

        private TextBox _part_TextBox;

        private TextBox PART_TextBox
        {
            // Resolved lazily from the applied template. While no template child of that name
            // exists, the lookup returns null and is retried on the next access.
            get { return _part_TextBox ?? (_part_TextBox = GetTemplateChild("PART_TextBox") as TextBox); }
        }

        private Button _part_Button;

        public Button PART_Button
        {
            get { return _part_Button ?? (_part_Button = GetTemplateChild("PART_Button") as Button); }
        }

        Thickness ButtonMargin { get; set; }

        #endregion

        #region Template Init

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (PART_Button != null)
            {
                PART_Button.Command = EditCommand;
            }

            if (PART_TextBox != null && PART_Button != null)
            {
                // The template's margin is kept as the base, so the scroll bar width is added on
                // top of the original value.
                ButtonMargin = PART_Button.Margin;
                ApplyButtonMargin();
            }
        }

        private void ApplyButtonMargin()
        {
            Thickness buttonMargin = ButtonMargin;
            switch (PART_TextBox.VerticalScrollBarVisibility)
            {
                case ScrollBarVisibility.Auto:
                case ScrollBarVisibility.Visible:
                    // Example: a base right margin of 4 with a scroll bar width of 17 gives 21,
                    // which moves the button clear of where the vertical scroll bar can appear.
                    buttonMargin.Right += SystemParameters.VerticalScrollBarWidth;
                    break;
                default:
                    break;
            }
            PART_Button.Margin = buttonMargin;
        }

        #endregion

        #region Data Fields

        private DelegateCommand _editCommand;
        public DelegateCommand EditCommand
        {
            get
            {
                return _editCommand ?? (_editCommand = new DelegateCommand(
                    ExecuteEditCommand,
                    () => VariableParameters?.Any() == true));
            }
        }

        private void ExecuteEditCommand()
        {
            var dlgService = DialogService;
            if (dlgService == null) { return; }
            var parameters = new DialogParameters();
            parameters.Add(nameof(Caption), Caption);
            parameters.Add(nameof(Text), Text);
            parameters.Add("Height", ActualHeight);
            // ToArray passes a snapshot, so the dialog does not share the bound list, and null
            // stays null when no list is set.
            parameters.Add("VariableList", VariableParameters?.ToArray());
            parameters.Add(nameof(TextWrapping), TextWrapping);
            parameters.Add(nameof(AcceptsReturn), AcceptsReturn);
            parameters.Add(nameof(VerticalScrollBarVisibility), VerticalScrollBarVisibility);
            dlgService.ShowDialog(nameof(VariableValueEditDialog), parameters, r =>
            {
                // Only an OK result writes the text back; Cancel or any other result leaves Text
                // unchanged.
                if (r.Result == ButtonResult.OK)
                {
                    Text = r.Parameters.GetValue<string>(nameof(Text));
                }
            });
        }

        #endregion
    }
}
