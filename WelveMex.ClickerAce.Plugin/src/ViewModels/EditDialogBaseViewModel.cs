/*
 * Adds new-versus-edit handling to dialog view models that edit a record of type TREC. On open, a
 * "Mode" parameter equal to "New" in any letter case requires a "Plugin" parameter, and any other
 * or missing mode requires the record under "Value". If the required parameter is missing,
 * ArgumentException is thrown; "PlanFilePath" is optional. OK calls Apply and, unless Apply
 * returns null, closes with ButtonResult.OK and the result under "Value".
 */
using Prism.Services.Dialogs;
using System;

namespace WelveMex.ClickerAce.Plugin.ViewModels
{
    /// <summary>
    /// レコード編集ダイヤログベースViewModel
    /// </summary>
    public abstract class EditDialogBaseViewModel<TREC> : DialogBaseViewModel where TREC : IPluginRecord
    {
        protected  bool    IsNew { get; private set; } = true;
        protected  TREC    Value { get; private set; }
        protected  string  EditingPlanFilePath { get; private set; } = null;

        public EditDialogBaseViewModel() : base()
        {
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            base.OnDialogOpened(parameters);

            if (parameters.TryGetValue("Mode", out string mode) && "New".Equals(mode, StringComparison.CurrentCultureIgnoreCase))
            {
                // 新規作成モード

                IsNew = true;
                if (!parameters.TryGetValue("Plugin", out IPlugin plugin))
                {
                    throw new ArgumentException();
                }
            }
            else
            {
                // 編集モード

                IsNew = false;
                if (!parameters.TryGetValue("Value", out TREC ps))
                {
                    throw new ArgumentException();
                }
                Value = ps;
            }

            if (parameters.TryGetValue("PlanFilePath", out string path))
            {
                EditingPlanFilePath = path;
            }
        }

        protected override void OnOk()
        {
            try
            {
                // Subclasses override Apply to build the edited record, and returning null keeps
                // the dialog open. In new mode the default Apply returns Value, which is never set
                // on that path.
                TREC result = Apply();
                if (result == null) { return; }
                var param = new DialogParameters();
                param.Add("Value", result);
                RaiseRequestClose(new DialogResult(ButtonResult.OK, param));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

        }

        protected virtual TREC Apply()
        {
            return Value;
        }
    }
}
