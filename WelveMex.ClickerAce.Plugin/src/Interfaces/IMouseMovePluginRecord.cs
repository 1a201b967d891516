using System;

namespace WelveMex.ClickerAce.Plugin.Interfaces;

/// <summary>
///   マウスカーソル移動（実行完了までの待機時間情報）を含む Plugin Record の共通インタフェースを定義します</summary>
public interface IMouseMovePluginRecord : IPluginRecord
{
    /// <summary>
    ///     マウスカーソルが移動し終わるまでに必要な時間を取得または設定します</summary>
    TimeSpan MoveWaitTime { get; set; }
}
