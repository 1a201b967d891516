/*
 * Plugin with two hooks: PrepareAction may return a replacement parameter, and CleanupAction
 * reports an OperationResult.
 */
namespace WelveMex.ClickerAce.Plugin
{
    public interface IGroupPlugin : IPlugin
    {
        IOperateParameter PrepareAction(IOperateParameter parameter);
        OperationResult CleanupAction(IOperateParameter parameter);
    }
}
