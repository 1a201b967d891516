using System;

namespace WelveMex.ClickerAce.Plugin.Interfaces;

/// <summary>
///    待機時間情報を含む Plugin Recordの共通インタフェースを定義します</summary>
public interface IWaitablePluginRecord : IPluginRecord
{
	/// <summary>
	///     処理が完了するまでに必要な時間を取得または設定します</summary>
	TimeSpan WaitTime { get; set; }
}
