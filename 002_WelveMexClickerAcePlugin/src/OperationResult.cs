namespace WelveMex.ClickerAce.Plugin
{
    public enum OperationResult
    {
        /// <summary>
        /// Success is 0, so a default OperationResult reads as success.
        /// </summary>
        Success,
        Failure,
        Cancel,
        Exception,
        Repeat,
    }
}
