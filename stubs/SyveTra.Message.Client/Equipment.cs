// Replacement for the equipment and connection types of the maker's message library.
using System;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 一个通信口上的设备信息
    /// </summary>
    public class EquipmentInfo
    {
        /// <summary>该通信口上的设备（发送卡）个数</summary>
        public int EquipTypeCount { get; set; }

        /// <summary>设备型号（NSCardType 的值）</summary>
        public int ModuleID { get; set; }
    }

    public delegate void NotifyRegisterErrEventHandler(object sender, NotifyRegisterErrorEventArgs e);

    /// <summary>
    /// 与服务的登录连接断开时的事件参数
    /// </summary>
    public class NotifyRegisterErrorEventArgs : EventArgs
    {
        public NotifyRegisterErrorEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    public delegate void ConnectEquipmentEventHandler(object sender, ConnectEquipmentEventArgs e);

    /// <summary>
    /// 一个通信口的设备连接完成的事件参数
    /// </summary>
    public class ConnectEquipmentEventArgs : EventArgs
    {
        public ConnectEquipmentEventArgs(string portName)
        {
            PortName = portName;
        }

        public string PortName { get; private set; }
    }

    /// <summary>
    /// 特殊封包的编号
    /// </summary>
    public enum SpecialPackID
    {
        SAVE_PARAMS_ID = 1
    }

    /// <summary>
    /// 特殊封包的超时（毫秒）
    /// </summary>
    public enum SpecialPackTimeOut
    {
        SAVE_PARAMS_TIMEOUT = 30000
    }

    /// <summary>
    /// 特殊封包：在开始与结束之间，服务只处理带有该编号的请求
    /// </summary>
    public class SpecialPackageRequest
    {
        public SpecialPackageRequest(SpecialPackID id, SpecialPackTimeOut timeOut)
        {
            ID = id;
            TimeOut = (int)timeOut;
        }

        public SpecialPackID ID { get; private set; }
        public int TimeOut { get; private set; }
    }
}
