// Replacement for the maker's result of a message to the brightness tool's message service
// (MsgBrightAdjustServer), as the tool's handler sets it.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 消息的处理结果
    /// </summary>
    public enum MessageResult
    {
        /// <summary>处理成功</summary>
        Normalresult,
        /// <summary>消息的数据无效</summary>
        ErrData,
        /// <summary>发消息的客户端未注册</summary>
        ErrHwnd,
        /// <summary>没有消息所指的显示屏</summary>
        ErrNoScreen,
        /// <summary>服务正忙（读屏体信息中），稍后再试</summary>
        ErrWaiteResult
    }
}
