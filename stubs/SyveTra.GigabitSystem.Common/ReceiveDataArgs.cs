// Replacement for the maker's message between the brightness tool's message service and its
// clients: a client's request as the service hands it to the tool, and a reply or broadcast as the
// client receives it.
using System;
using SyveTra.GigabitSystem.CommonInfoAccessor;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 收到的消息
    /// </summary>
    public class ReceiveDataArgs : EventArgs
    {
        /// <summary>
        /// 消息的操作
        /// </summary>
        public OperationProgress Operation { get; set; }

        /// <summary>
        /// 客户端的句柄（服务端收到时为发消息的客户端，客户端收到时为它自己）
        /// </summary>
        public IntPtr DesHwnd { get; set; }

        /// <summary>
        /// 消息所指的显示屏
        /// </summary>
        public MessageBaseInfo MsgInfo { get; set; }

        /// <summary>
        /// 消息的数据（如调节模式的名字、次数、文件路径）
        /// </summary>
        public string Data { get; set; }
    }
}
