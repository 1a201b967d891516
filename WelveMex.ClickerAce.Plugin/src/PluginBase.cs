/*
 * Gives plugins tied to one record type a shared base: subclasses supply the title, versions,
 * icons and the Action step, while the base takes UniqueName from the concrete runtime type and
 * RecordType from the generic argument.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using WelveMex.ClickerAce.Plugin.Categories;

namespace WelveMex.ClickerAce.Plugin {
    /// <summary>
    /// プラグインの実装基底クラスです。どんなプラグインを実装する場合もこのクラスを継承します。
    /// </summary>
    public abstract class PluginBase<TRECORD> : IPlugin where TRECORD:IPluginRecord {
        #region live-loading
        public abstract string Title { get; }
        public abstract PluginVersion Version { get; }
        public abstract PluginVersion SupportedMinimumVersion { get; }
        public abstract ImageSource SmallIcon { get; }
        public abstract ImageSource Icon { get; }
        public abstract ImageSource LargeIcon { get; }
        public abstract bool Action(IOperateParameter parameter);
        /// <summary>
        /// Each instance gets the Original category unless a subclass overrides this property.
        /// </summary>
        public virtual PluginCategory Category { get; } = DefinedPluginCatetory.Original;
        #endregion
        #region runtime
        /// <summary>
        /// プラグインを一意に定める名称
        /// </summary>
        public virtual string UniqueName => GetType().FullName;
        /// <summary>
        /// This is fixed by the closed generic type, so every subclass of PluginBase&lt;X&gt;
        /// reports typeof(X), whatever the instance.
        /// </summary>
        public Type RecordType => typeof(TRECORD);
        /// <summary>
        /// This is false by default, so a plugin must override it to report true.
        /// </summary>
        public virtual bool CanService => false;
        /// <summary>
        /// このプラグイン独自に読み込む（CLRビューアー等の）dllを指定します。
        /// 設定されたdllはプラグインフォルダに対応するファイルが存在しても読み込みません。
        /// </summary>
        public IEnumerable<string> WithoutLoadLibraries { get; }

        /// <summary>
        /// The base version shows the raw exception message; GroupPluginBase returns null instead.
        /// </summary>
        public virtual string GetErrorMessage(Exception e) => e.Message;
        #endregion
    }
}
