/*
 * Exposes a composite command that opens the operation-choice dialog, with property change
 * notification.
 */
using System.ComponentModel;

using Prism.Commands;

namespace WelveMex.ClickerAce.Plugin.Commands;

public interface IClickerAceCommands : INotifyPropertyChanged
{
    CompositeCommand ShowChooseOperationDialog { get; }
}
