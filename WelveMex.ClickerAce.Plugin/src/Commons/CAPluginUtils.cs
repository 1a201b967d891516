/*
 * Static helpers for plugins: a cached file version of this library, per-user data folders under
 * the roaming ApplicationData folder, and expansion of %name% tokens in text. Folder paths are
 * computed once and kept in static fields. AppData is the root that PluginData and TempData
 * extend, and each getter recreates its folder if it has gone missing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace WelveMex.ClickerAce.Plugin.Commons
{
    public static class CAPluginUtils
    {
        private static int[] _moduleVersion;

        public static string ClickerAceUrl => "https://www.product-site.example/";

        public static int[] GetModuleVersion()
        {
            if (_moduleVersion == null)
            {
                var v = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                // Reads the file version of the assembly holding this class, not the caller's; the
                // array order is major, minor, private, build, so index 2 is the private part.
                _moduleVersion = new int[] { v.FileMajorPart, v.FileMinorPart, v.FilePrivatePart, v.FileBuildPart };
            }
            return _moduleVersion;
        }

        private static string _appData;
        public static string AppData
        {
            get
            {
                if (_appData == null)
                {
                    _appData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WelveMex", "ClickerAce");
                }
                if (!Directory.Exists(_appData))
                {
                    Directory.CreateDirectory(_appData);
                }
                return _appData;
            }
        }

        private static Dictionary<Assembly, string> _pluginDatas = new Dictionary<Assembly, string>();
        public static string PluginData
        {
            get
            {
                // The calling assembly picks the folder, so each plugin reading this gets
                // plugins/<its assembly name> under AppData.
                var asm = Assembly.GetCallingAssembly();
                if (!_pluginDatas.ContainsKey(asm))
                {
                    _pluginDatas[asm] = Path.Combine(AppData, "plugins", asm.GetName().Name);
                }
                if (!Directory.Exists(_pluginDatas[asm]))
                {
                    Directory.CreateDirectory(_pluginDatas[asm]);
                }
                return _pluginDatas[asm];
            }
        }

        private static string _tempData;
        public static string TempData
        {
            get
            {
                // On the first access in a process, any existing temp folder is deleted with its
                // contents, which discards leftovers from earlier runs; later accesses keep what
                // is there.
                if (_tempData == null)
                {
                    _tempData = Path.Combine(AppData, "temp");
                    if (Directory.Exists(_tempData))
                    {
                        Directory.Delete(_tempData, true);
                    }
                }
                if (!Directory.Exists(_tempData))
                {
                    Directory.CreateDirectory(_tempData);
                }
                return _tempData;
            }
        }

        /// <summary>
        /// Matches %name% where name is at least one character with no whitespace or %.
        /// </summary>
        private static readonly Regex VARIABLE_PATTERN = new Regex(@"%([^\s%]+?)%", RegexOptions.Compiled);
        public static string GetVarExpansionString(string value, IDictionary<string, object> dicParameters)
        {
            if (value == null)
            {
                return null;
            }
            // A null dictionary acts as empty, leaving every token as written.
            dicParameters = dicParameters ?? new Dictionary<string, object>();

            Match m = VARIABLE_PATTERN.Match(value);
            StringBuilder sb = new StringBuilder();

            int lastIndex = 0;
            while (m != null && m.Success)
            {
                if (m.Index > lastIndex)
                {
                    sb.Append(value.Substring(lastIndex, m.Index - lastIndex));
                }
                lastIndex = m.Index + m.Length;
                string name = m.Groups[1].Value;
                if (dicParameters.ContainsKey(name))
                {
                    // Appends the value's string form; a null value appends nothing.
                    sb.Append(dicParameters[name]);
                }
                else
                {
                    // Steps back onto the closing % so it can open the next token: "%u%n%" with
                    // only n mapped to X gives "%uX".
                    lastIndex--;
                    sb.Append('%').Append(m.Groups[1]);
                }
                m = VARIABLE_PATTERN.Match(value, lastIndex);
            }
            // Copies the text after the last replaced token, including any unmatched token.
            if (value.Length > lastIndex)
            {
                sb.Append(value.Substring(lastIndex, value.Length - lastIndex));
            }
            return sb.ToString();
        }
    }
}
