// Replacement for the maker's client of the brightness tool's message service, not yet done: the
// main program only creates it; its transport is a later issue.
namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 亮度调节工具的消息客户端
    /// </summary>
    public class MsgBrightAdjustClient
    {
        private readonly int _timeOut;

        /// <summary>
        /// 创建消息客户端
        /// </summary>
        /// <param name="timeOut">消息超时（毫秒）</param>
        public MsgBrightAdjustClient(int timeOut)
        {
            _timeOut = timeOut;
        }
    }
}
