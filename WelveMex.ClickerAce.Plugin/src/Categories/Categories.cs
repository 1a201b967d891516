/*
 * Describes plugin categories as a name plus an integer priority. Built-in entries are
 * CategoryAttribute values on members of the DefinedPluginCatetory enum, and GetDefinedCategory
 * reads them by reflection. A PluginCategory either copies such an entry and adds an offset to its
 * priority, or takes a custom name with the Original entry's priority or an explicit one. The
 * implicit conversion lets an enum value stand where a PluginCategory is expected.
 */
using System;
using System.Linq;

namespace WelveMex.ClickerAce.Plugin.Categories
{

    /// <summary>
    /// Holds the name and priority that GetDefinedCategory reads back from an enum member; the
    /// lookup does not search inherited attributes.
    /// </summary>
    internal class CategoryAttribute : Attribute
    {
        public CategoryAttribute(string name, int priority)
        {
            this.Name = name;
            this.Priority = priority;
        }
        public string Name { get; }
        public int Priority { get; }
    }

    /// <summary>
    /// プラグインのカテゴリクラス
    /// </summary>
    public class PluginCategory
    {
        /// <summary>
        /// 既定の<see cref="DefinedPluginCatetory.Original"/>の優先順位を取込んでカテゴリを初期化します。
        /// </summary>
        /// <param name="name">カテゴリ名</param>
        public PluginCategory(string name)
        {
            this.Name = name;
            // Looks up the Original member's attribute on each call, so a custom category gets
            // Original's priority when none is given.
            this.Priority = PluginCategory.GetDefinedCategory(DefinedPluginCatetory.Original).Priority;
        }

        /// <summary>
        /// 指定の値でカテゴリを定義します。
        /// </summary>
        /// <param name="name">カテゴリ名</param>
        /// <param name="priority">カテゴリの順序</param>
        public PluginCategory(string name, int priority)
            : this(name)
        {
            // Runs after the chained constructor, so the Original priority set there is replaced
            // by the given value.
            this.Name = name;
            this.Priority = priority;
        }
        /// <summary>
        /// 既定のカテゴリを定義します。
        /// </summary>
        /// <param name="definedPluginCatetory">既定のカテゴリ</param>
        public PluginCategory(DefinedPluginCatetory definedPluginCatetory)
            : this(definedPluginCatetory, 0)
        {
        }
        /// <summary>
        /// 既定のカテゴリに優先順位を追加してカテゴリを定義します。
        /// </summary>
        /// <param name="definedPluginCatetory">既定のカテゴリ</param>
        /// <param name="priority">優先順位の追加値</param>
        public PluginCategory(DefinedPluginCatetory definedPluginCatetory, int priority)
        {
            var category = PluginCategory.GetDefinedCategory(definedPluginCatetory);
            this.Name = category.Name;
            // The argument is an offset rather than a replacement: an attribute priority of 100
            // with priority 5 gives 105.
            this.Priority = category.Priority + priority;
        }

        /// <summary>
        /// カテゴリ名を取得します。
        /// </summary>
        public string Name { get; }
        /// <summary>
        /// カテゴリの順序を取得します。
        /// </summary>
        public int Priority { get; }

        public static implicit operator PluginCategory(DefinedPluginCatetory definedCatetory)
        {
            // None converts to null rather than to a category; any other value keeps its
            // attribute's priority unchanged.
            if (definedCatetory == DefinedPluginCatetory.None) return null;

            return new PluginCategory(definedCatetory);
        }

        private static CategoryAttribute GetDefinedCategory(DefinedPluginCatetory category)
        {
            Type enumType = typeof(DefinedPluginCatetory);
            // Matches the enum value by name and fetches that member. The first FirstOrDefault
            // picks the member's attribute sequence and the second picks its first
            // CategoryAttribute, so a member without the attribute yields null.
            return System.Enum.GetValues(enumType).OfType<DefinedPluginCatetory>()
                .Where(c => c.ToString() == category.ToString())
                .Select(c => enumType.GetMember(c.ToString()).FirstOrDefault())
                .Select(m => m.GetCustomAttributes(typeof(CategoryAttribute), false).OfType<CategoryAttribute>())
                .Where(a => a != null)
                .FirstOrDefault()
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
