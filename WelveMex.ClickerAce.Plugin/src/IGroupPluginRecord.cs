/*
 * Classifies a record's grouping; Route is the zero value, so default(GroupType) is Route.
 */
namespace WelveMex.ClickerAce.Plugin
{
    public enum GroupType
    {
        Route,
        None,
        Title,
        Group,
        Repeat,
    }
    public interface IGroupPluginRecord : IPluginRecord
    {
        GroupType Type { get; }
    }
}
