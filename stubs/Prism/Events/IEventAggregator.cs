// Stand-in for Prism's Prism.Events.IEventAggregator, which the plugin library names only as a
// property type; the host application hands in its own.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}
