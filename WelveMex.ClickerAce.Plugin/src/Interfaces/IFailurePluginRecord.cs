using WelveMex.ClickerAce.Plugin.Operations;

namespace WelveMex.ClickerAce.Plugin.Interfaces;

/// <summary>
///   失敗設定機能を持つ Plugin Record の共通インタフェースを定義します</summary>
public interface IFailurePluginRecord
{
    /// <summary>
    ///    失敗時の遷移先情報を取得または設定します</summary>
    IOperateInfo FailureTo { get; set; }
}
