/*
 * Finds, creates and holds the application's plugins in a lazily created singleton. Building the
 * instance runs ReloadPlugin, which scans assemblies twice: once into the full list and once into
 * the visible list, which leaves out types named UnsupportedPlugin. Each scan loads the built-in
 * library first, then every dll under the configured plugin folders, and creates one instance of
 * each public concrete IPlugin class. Assemblies that fail as bad images are recorded in a data
 * file with their write time, so later scans skip them until the file changes. Lookups by class
 * name, type or unique name all search the full list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using WelveMex.ClickerAce.Plugin.Commons;

namespace WelveMex.ClickerAce.Plugin {
	public class PluginManager {
		#region シングルトン
		private static readonly object LockInstance = new object();
		private static PluginManager _instance;
		public static PluginManager Instance {
			get {
				// Double-checked locking: the outer test avoids the lock once the instance exists,
				// and the inner test stops two threads that both saw null from each building a
				// manager.
				if(_instance==null) {
					lock(LockInstance) {
						if(_instance == null)
							_instance = new PluginManager();
					}
				}
				return _instance;
			}
		}
		#endregion
		//常時読み込みプラグイン
		private static string[] BuiltinPlugin { get; } = new[] { Path.Combine(BaseDirectoryPath, "lib", "ClickerAce.Builtin.Plugin.dll") };
		public static ObservableCollection<string> WithoutLoadLibraries { get; } = new ObservableCollection<string>();
		private static string BaseDirectoryPath {
			get {
				// If the executable sits in a folder whose path ends in lib, such as app/lib, the
				// parent app is used instead, so built-ins and plugin folders resolve against the
				// same root either way.
				var exeDir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
				if (exeDir.EndsWith("lib"))
					return Directory.GetParent(exeDir).FullName;
				else
					return exeDir;
			}
		}
		private readonly object lockLoadPlugins = new object();

		private PluginManager() {
			ReloadPlugin();
		}

		private ObservableCollection<IPlugin> _pluginsBase;
		private ObservableCollection<IPlugin> PluginsBase => _pluginsBase ?? (_pluginsBase = new ObservableCollection<IPlugin>());
		private ReadOnlyObservableCollection<IPlugin> _plugins;
		public ReadOnlyObservableCollection<IPlugin> Plugins => _plugins ?? (_plugins = new ReadOnlyObservableCollection<IPlugin>(PluginsBase));

		private ObservableCollection<IPlugin> _visiblePluginsBase;
		private ObservableCollection<IPlugin> VisiblePluginsBase => _visiblePluginsBase ?? (_visiblePluginsBase = new ObservableCollection<IPlugin>());
		private ReadOnlyObservableCollection<IPlugin> _visiblePlugins;
		public ReadOnlyObservableCollection<IPlugin> VisiblePlugins => _visiblePlugins ?? (_visiblePlugins = new ReadOnlyObservableCollection<IPlugin>(VisiblePluginsBase));

		private ObservableCollection<Exception> _pluginLoadExceptionList = new ObservableCollection<Exception>();
		public ReadOnlyObservableCollection<Exception> PluginLoadExceptionList => new ReadOnlyObservableCollection<Exception>(_pluginLoadExceptionList);

		public void ReloadPlugin() {
			LoadPlugins(PluginsBase);
			LoadPlugins(VisiblePluginsBase, true);
		}
		internal IPlugin ForClassName(string className) {
			if(className==null)
				throw new ArgumentNullException();
			return Plugins.SingleOrDefault(p => className == p.GetType().FullName);
		}
		/// <summary>
		/// <typeparamref name="T"/>型と一致するプラグインクラスのインスタンスを取得します。
		/// </summary>
		public T GetPluginInstance<T>() where T : IPlugin => (T) Plugins.SingleOrDefault(p => p is T);
		/// <summary>
		/// dll内を走査して、有効なプラグインクラスをtargetCollectionに展開します。
		/// </summary>
		private void LoadPlugins(ObservableCollection<IPlugin> targetCollection, bool onlyVisible = false) {
			#region 非対応プラグインフィルタリング
			// Each line holds a path and a write time separated by a comma. Lines without a comma
			// are ignored, and for a repeated path the first line wins.
			var notLoadedFile = Path.Combine(CAPluginUtils.PluginData, "not_loaded_dlls.data");
			Dictionary<string, DateTime> exceptFiles = null;
			if(File.Exists(notLoadedFile))
				exceptFiles = File.ReadAllLines(notLoadedFile).Where(line => line.Contains(','))
								  .Select(line => line.Split(','))
								  .GroupBy(values => values[0])
								  .Select(gp => gp.First())
								  .ToDictionary(cols => cols[0], cols => DateTime.Parse(cols[1]));
			#endregion
			lock (lockLoadPlugins) {
				// Clearing here means the exception list holds only the failures of the latest
				// pass, which after ReloadPlugin is the visible pass.
				_pluginLoadExceptionList.Clear();
				var baseDir = BaseDirectoryPath;
				var interfaceName = typeof(IPlugin).FullName;
				targetCollection.Clear();
				// Built-ins load outside the per-file try below, so an exception from them other
				// than BadImageFormatException leaves this method.
				foreach (var dll in BuiltinPlugin.Where(File.Exists)) Load(dll);
				var folderStrings = ConfigurationManager.AppSettings["PluginFolders"];
				var folders = new List<string>();
				// With no PluginFolders setting, the plugins folder under the base directory is
				// scanned. Otherwise the value is split on semicolons with empty segments dropped,
				// so a;b;;c gives a, b and c.
				if(string.IsNullOrEmpty(folderStrings))
					folders.Add(Path.Combine(baseDir, "plugins"));
				else
					folderStrings.Split(';').Where(p => !string.IsNullOrEmpty(p)).ToList().ForEach(folders.Add);
				foreach (var path in folders) {
					// Relative folders resolve against the base directory, folders that do not
					// exist are skipped, and subfolders are searched too.
					var target = !Path.IsPathRooted(path) ? Path.Combine(baseDir, path) : path;
					if(!Directory.Exists(target)) continue;
					foreach (var dll in Directory.GetFiles(target, "*.dll", SearchOption.AllDirectories)) {
						try {
							Load(dll);
						} catch (Exception e) {
							Console.WriteLine(e);
							_pluginLoadExceptionList.Add(e);
						}
					}
				}

				void Load(string dll) {
					if(WithoutLoadLibraries.Any(without => dll.EndsWith(without))) return;//このライブラリで指定されたdllは読み込まない
					// A listed dll is skipped only while its current write time is not later than
					// the recorded one, so rewriting the file makes it eligible again.
					if(exceptFiles?.ContainsKey(dll) == true && //dllが非対応リストに含まれていて
						File.GetLastWriteTime(dll) <= exceptFiles[dll]) return;//dllが変更されていない場合既知の非対応ファイルなので読み込まない
					try {
						Assembly.LoadFrom(dll).GetTypes()
								.Where(t => t.IsClass && t.IsPublic && !t.IsAbstract && t.GetInterface(interfaceName) != null)
								.ToList().ForEach(t => {
									if(!onlyVisible || !"UnsupportedPlugin".Equals(t.Name))
										targetCollection.Add(Assembly.LoadFrom(dll)
																	 ?.CreateInstance(t.FullName) as IPlugin);
								});
					} catch(BadImageFormatException) {
						//読み込むと例外が発生するので、これ以降例外を避けるためにリストに追加しておく
						if(exceptFiles?.ContainsKey(dll) != true) {
							using (var sw = File.AppendText(notLoadedFile)) {
								sw.WriteLine($"{dll},{File.GetLastWriteTime(dll):o}");
							}
						}
					}
				}
			}
		}

		public IPlugin GetPlugin(string pluginName) {
			var plugin = Plugins.FirstOrDefault(p=>pluginName.Equals(p.UniqueName));
			// A name under WelveMex.ClickerAce.Library.Plugins that matches nothing is retried
			// with that prefix replaced, so WelveMex.ClickerAce.Library.Plugins.Foo is looked up
			// as Builtin.Foo.
			if(plugin == null && pluginName.StartsWith("WelveMex.ClickerAce.Library")) {
				pluginName = pluginName.Replace("WelveMex.ClickerAce.Library.Plugins", "Builtin");
				plugin = Plugins.FirstOrDefault(p => pluginName.Equals(p.UniqueName));
			}
			return plugin;
		}
	}
}
