/*
 * A plugin action that takes its record's Message, expands the %name% references in it against the
 * run's variable table, and stores the expanded text in that table under SampleMessage.
 * SampleMessageRecord is the data this plugin saves and edits. Its Message is a data member, and
 * its setter raises a change notice so a bound editor stays current.
 */
using System.Runtime.Serialization;
using System.Windows.Media;
using WelveMex.ClickerAce.Plugin;
using WelveMex.ClickerAce.Plugin.Commons;

namespace SamplePlugin
{
    /// <summary>
    /// Expands the %variables% in its record's message and stores the result as the variable SampleMessage.
    /// </summary>
    public class SampleMessagePlugin : PluginBase<SampleMessageRecord>
    {
        public const string ResultVariable = "SampleMessage";

        public override string Title => "メッセージ作成";
        public override PluginVersion Version => new PluginVersion(1, 0, 0);
        public override PluginVersion SupportedMinimumVersion => new PluginVersion(1, 0, 0);
        public override ImageSource SmallIcon => null;
        public override ImageSource Icon => null;
        public override ImageSource LargeIcon => null;

        public override bool Action(IOperateParameter parameter)
        {
            // The cast assumes the host passes this plugin's own record type; any other record
            // type throws InvalidCastException here.
            var record = (SampleMessageRecord)parameter.Record;
            // Going by CAPluginUtilsTests, an unknown %name% stays as written and a variable whose
            // value is null expands to an empty string.
            parameter.VariableParameters[ResultVariable] =
                CAPluginUtils.GetVarExpansionString(record.Message, parameter.VariableParameters);
            // Nothing in this action ever returns false, whatever the expansion produced.
            return true;
        }
    }

    /// <summary>
    /// An empty Namespace keeps the CLR namespace out of the serialized element names, instead of
    /// the default data contract namespace built from it.
    /// </summary>
    [DataContract(Namespace = "")]
    public class SampleMessageRecord : PluginRecordBase<SampleMessagePlugin>
    {
        private string _message;

        [DataMember]
        public string Message
        {
            get => _message;
            set { _message = value; RaisePropertyChanged(); }
        }
    }
}
