/*
 * Exception whose fixed message reports that the forced-stop key was pressed.
 */
using System;

namespace WelveMex.ClickerAce.Plugin.Exceptions
{
    public class OperateBreakException : Exception
    {
        public OperateBreakException()
            : base("強制終了キーが押されました。")
        {
        }
    }
}
