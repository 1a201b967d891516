/*
 * Record base for group plugins that finds its plugin by type and reports GroupType.Group.
 */
using System;
using System.Runtime.Serialization;

namespace WelveMex.ClickerAce.Plugin {
	[DataContract]
	public abstract class GroupPluginRecordBase<TPLUGIN> : PluginRecordBase<TPLUGIN>, IGroupPluginRecord where TPLUGIN : IGroupPlugin {
		public virtual GroupType Type => GroupType.Group;
	}
}
