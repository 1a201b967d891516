/*
 * Holds a three-part major.minor.revision version built from numbers, an array or a dotted string,
 * and prints it back in dotted form.
 */
using System;
using System.Linq;

namespace WelveMex.ClickerAce.Plugin {
	/// <summary>
	/// プラグイン、アプリケーションのバージョンを管理する構造体です。四則演算は実行できません。
	/// </summary>
	public struct PluginVersion {
		public int Major   { get; private set; }
		public int Minor    { get; private set; }
		public int Revision { get; private set; }
		public PluginVersion(int major = 1, int minor = 0, int revision = 0) : this(new[] { major, minor, revision }) { }
		public PluginVersion(int[] version) {
			if(version == null)
				throw new ArgumentNullException();
			if(version.Length < 3)
				throw new ArgumentException();
			Major = version[0];
			Minor = version[1];
			Revision = version[2];
		}
		public PluginVersion(string v) {
			if(v == null)
				throw new ArgumentNullException();
			// Parts that are not integers become -1 and parts past the third are ignored, so
			// 1.x.3.9 gives 1.-1.3, while 1.2 has too few parts and throws.
			var vs = v.Split('.').Select(s => int.TryParse(s, out var result) ? result : -1).ToArray();
			if(vs.Length < 3)
				throw new ArgumentException();
			Major = vs[0];
			Minor = vs[1];
			Revision = vs[2];
		}
		public override string ToString() => $"{Major}.{Minor}.{Revision}";
	}
}
