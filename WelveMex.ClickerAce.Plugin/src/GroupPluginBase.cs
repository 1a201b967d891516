/*
 * Gives group plugins a base class. Identity, icons and the action itself are left abstract, and
 * the runtime hooks get pass-through defaults.
 */
using WelveMex.ClickerAce.Plugin.Categories;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace WelveMex.ClickerAce.Plugin {
    public abstract class GroupPluginBase<TRECORD> : IGroupPlugin where TRECORD : IGroupPluginRecord {
        public abstract string Title { get; }
        public abstract PluginVersion Version { get; }
        public abstract PluginVersion SupportedMinimumVersion { get; }
        public abstract ImageSource SmallIcon { get; }
        public abstract ImageSource Icon { get; }
        public abstract ImageSource LargeIcon { get; }
        public abstract bool Action(IOperateParameter parameter);
        public virtual PluginCategory Category { get; } = DefinedPluginCatetory.Original;

        #region runtime
        /// <summary>
        /// UniqueName defaults to the full type name, which is the key PluginManager.GetPlugin
        /// matches on, so overriding it changes how stored references find this plugin.
        /// </summary>
        public virtual string UniqueName => GetType().FullName;
        public Type RecordType => typeof(TRECORD);
        public virtual bool CanService => false;
        /// <summary>
        /// By default, preparation returns the parameter unchanged and cleanup reports success, so
        /// subclasses override only the stages they need.
        /// </summary>
        public virtual IOperateParameter PrepareAction(IOperateParameter parameter) => parameter;
        public virtual OperationResult CleanupAction(IOperateParameter parameter) => OperationResult.Success;
        public virtual string GetErrorMessage(Exception e) => null;
        /// <summary>
        /// このプラグイン独自に読み込む（CLRビューアー等の）dllを指定します。
        /// 設定されたdllはプラグインフォルダに対応するファイルが存在しても読み込みません。
        /// </summary>
        public IEnumerable<string> WithoutLoadLibraries { get; }
        #endregion
    }
}
