using System.Runtime.Serialization;

namespace WelveMex.ClickerAce.Plugin {
	[DataContract(Namespace = "")]
	public abstract class PluginRecordBase<TPLUGIN> : PluginRecordBase where TPLUGIN : IPlugin {
		private IPlugin _plugin;
		public override IPlugin Plugin {
			get {
				// Looked up lazily on first access and cached, so a record built before the
				// manager finishes loading still resolves; a null result is retried on each read.
				if(_plugin == null)
					_plugin = PluginManager.Instance.GetPluginInstance<TPLUGIN>();
				return _plugin;
			}
		}
	}
}
