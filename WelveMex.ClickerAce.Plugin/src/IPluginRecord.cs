/*
 * Per-step data of a plugin that can be cloned, raises property-change notifications and keeps
 * unknown serialized members through IExtensibleDataObject. It exposes its plugin, its flow and
 * list titles, and three icons.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Media;

namespace WelveMex.ClickerAce.Plugin
{
    public interface IPluginRecord : ICloneable, INotifyPropertyChanged, IExtensibleDataObject
    {
        IPlugin Plugin { get; }
        string FlowTitle { get; }
        string ListTitle { get; }

        ImageSource SmallIcon { get; }
        ImageSource MiddleIcon { get; }
        ImageSource LargeIcon { get; }
    }
}
