namespace WelveMex.ClickerAce.Plugin.Interfaces;

/// <summary>
///   編集可能 Plugin の共通インターフェースです</summary>
/// <remarks>
///   このインターフェースを実装した Plugin は設定時に専用のコントロールで編集関連操作が行われます</remarks>
public interface IEditablePlugin : IPlugin
{
    /// <summary>
    ///    編集関連操作を行うコントロール名を取得します</summary>
    /// <value>
    ///    編集関連操作を行うコントロール名</value>
    string EditControlName { get; }
}
