/*
 * Context handed to a plugin action: the record being run, the CanNext and IsTestPlay flags, a
 * cancellation token, the shared variables, and the Prism dialog and event services.
 */
using Prism.Events;
using Prism.Services.Dialogs;
using System.Collections.Generic;
using System.Threading;

namespace WelveMex.ClickerAce.Plugin
{
    public interface IOperateParameter
    {
        IPluginRecord Record { get; }
        bool CanNext { get; }
        bool IsTestPlay { get; }
        CancellationToken CancelToken { get; }
        IDictionary<string, object> VariableParameters { get; }
        IDialogService DialogService { get; }
        IEventAggregator EventAggregator { get; }
    }
}
