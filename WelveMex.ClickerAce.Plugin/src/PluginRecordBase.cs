/*
 * Pairs a plugin with an optional custom title and icon, falling back to the plugin's own when
 * those are unset. Only CustomTitle is a data member. The generic subclass finds its plugin on
 * first access by asking the PluginManager singleton for its TPLUGIN instance.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Media;

namespace WelveMex.ClickerAce.Plugin {
	/// <summary>
	/// プラグインレコードの実装基底クラスです。タイトルとアイコンは個別に設定されていなければプラグインのものを使います。
	/// </summary>
	[DataContract(Namespace = "")]
	public abstract class PluginRecordBase : ICustomViewRecord {
		public virtual IPlugin Plugin { get; protected set; }

		private string _customTitle;
		[DataMember]
		public string CustomTitle {
			get => _customTitle;
			set { _customTitle = value; RaisePropertyChanged(); }
		}
		private IPlugin _fromIconPlugin;
		public IPlugin FromIconPlugin {
			get => _fromIconPlugin;
			set { _fromIconPlugin = value; RaisePropertyChanged(); }
		}
		private ImageSource _customIcon;
		public ImageSource CustomIcon {
			get => _customIcon;
			set { _customIcon = value; RaisePropertyChanged(); }
		}

		public string FlowTitle => string.IsNullOrEmpty(CustomTitle) ? Plugin?.Title : CustomTitle;
		public string ListTitle => FlowTitle;

		/// <summary>
		/// The icon comes from CustomIcon, else FromIconPlugin, else Plugin, and is null when all
		/// three are null.
		/// </summary>
		public ImageSource SmallIcon => CustomIcon ?? (FromIconPlugin ?? Plugin)?.SmallIcon;
		public ImageSource MiddleIcon => CustomIcon ?? (FromIconPlugin ?? Plugin)?.Icon;
		public ImageSource LargeIcon => CustomIcon ?? (FromIconPlugin ?? Plugin)?.LargeIcon;

		public event PropertyChangedEventHandler PropertyChanged;
		public void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		/// <summary>
		/// A shallow copy: the clone shares the plugin, icon and PropertyChanged handler references
		/// with the original.
		/// </summary>
		public virtual object Clone() => MemberwiseClone();

		public ExtensionDataObject ExtensionData { get; set; }
	}

	[DataContract(Namespace = "")]
	public abstract class PluginRecordBase<TPLUGIN> : PluginRecordBase where TPLUGIN : IPlugin {
		private IPlugin _plugin;
		public override IPlugin Plugin {
			get {
				// A null lookup result is not cached, so each access retries the lookup until a
				// matching plugin exists.
				if(_plugin == null)
					_plugin = PluginManager.Instance.GetPluginInstance<TPLUGIN>();
				return _plugin;
			}
		}
	}
}
