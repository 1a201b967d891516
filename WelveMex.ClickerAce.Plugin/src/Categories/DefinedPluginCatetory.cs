/*
 * Lists plugin categories; each labelled member carries a Category attribute holding display text
 * and a number.
 */
namespace WelveMex.ClickerAce.Plugin.Categories;

using System;

public enum DefinedPluginCatetory
{
    /// <summary>
    /// None alone has no Category attribute.
    /// </summary>
    None = 0,

    [Category("画面制御、テキスト入力", 100)] Operation = 1,

    [Category("画像認識、条件分岐", 200)] Control = 2,

    [Category("データ変換", 300)] Converter = 3,
    
    [Category("メール制御", 400)] Mail = 4,

    [Category("トリガー", 500)] Trigger = 5,

    [Category("テスト支援", 800)] Support = 6,

    [Category("未分類", 900)] Original = 7,
}
