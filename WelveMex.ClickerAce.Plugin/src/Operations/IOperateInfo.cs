/*
 * Gives read-only access to a flow title; failure-capable records use it as their failure
 * destination.
 */
namespace WelveMex.ClickerAce.Plugin.Operations;

public interface IOperateInfo
{
    string FlowTitle { get; }
}
