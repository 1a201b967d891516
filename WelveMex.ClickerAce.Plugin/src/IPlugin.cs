/*
 * Contract for a plugin: identity, its version and minimum supported version, and the record type
 * it uses. It also exposes three icon sizes, a category and a list of library names. Action runs
 * the plugin with an IOperateParameter and returns a bool, and GetErrorMessage turns an exception
 * into text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace WelveMex.ClickerAce.Plugin
{
    public interface IPlugin
    {
        string UniqueName { get; }
        string Title { get; }
        PluginVersion Version { get; }
        PluginVersion SupportedMinimumVersion { get; }
        Type RecordType { get; }

        ImageSource SmallIcon { get; }
        ImageSource Icon { get; }
        ImageSource LargeIcon { get; }
        bool CanService { get; }
        Categories.PluginCategory Category { get; }
        IEnumerable<string> WithoutLoadLibraries { get; }

        bool Action(IOperateParameter parameter);
        string GetErrorMessage(Exception e);
    }
}
