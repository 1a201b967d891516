/*
 * Record whose display title and icon can be overridden, either by an image or by another plugin's
 * icon, and which raises change notification on request.
 */
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace WelveMex.ClickerAce.Plugin
{
    public interface ICustomViewRecord : IPluginRecord
    {
        string CustomTitle { get; set; }
        IPlugin FromIconPlugin { get; set; }
        ImageSource CustomIcon { get; set; }

        void RaisePropertyChanged([CallerMemberName] string propertyName = null);
    }
}
