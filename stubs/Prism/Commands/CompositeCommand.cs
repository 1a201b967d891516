// Stand-in for Prism's Prism.Commands.CompositeCommand, which the plugin library names only as a
// property type.
namespace Prism.Commands
{
    public class CompositeCommand
    {
    }
}
