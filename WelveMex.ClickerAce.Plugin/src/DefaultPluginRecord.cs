/*
 * Wraps a given plugin as a record whose title and icons start out as that plugin's own.
 */
using System.Runtime.Serialization;

namespace WelveMex.ClickerAce.Plugin {
	[DataContract(Namespace = "")]
	public sealed class DefaultPluginRecord : PluginRecordBase {
		public DefaultPluginRecord(IPlugin plugin) {
			Plugin = plugin;
			FromIconPlugin = plugin;
			CustomTitle = plugin?.Title;
		}
	}
}
