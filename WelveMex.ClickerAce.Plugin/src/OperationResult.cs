namespace WelveMex.ClickerAce.Plugin
{
    /// <summary>
    /// Notification is neither success nor failure: it passes information back to the script.
    /// </summary>
    public enum OperationResult
    {
        /// <summary>
        /// Success is 0, so a default OperationResult reads as success.
        /// 処理が無事完了したとき
        /// </summary>
        Success,
        /// <summary>
        /// 処理に失敗したとき
        /// </summary>
        Failure,
        Cancel,
        Exception,
        Repeat,
        /// <summary>
        /// スクリプト側に処理内容を通知したいとき
        /// </summary>
        Notification,
        /// <summary>
        /// 処理に失敗したとき（<see cref="Failure"/>と同じ値）
        /// </summary>
        Fail = Failure,
    }
}
