// Replacement for the request packages of the maker's message library: what a caller asks of a
// device (read or write, data or file, at a register address) and what the device answers.
using System;
using System.Collections.Generic;
using Nova.Message.Common;

namespace SyveTra.Message.Client
{
    #region Enums

    /// <summary>
    /// 封包类型
    /// </summary>
    public enum PackTypes
    {
        Read,
        Write
    }

    /// <summary>
    /// 读请求的类型
    /// </summary>
    public enum ReadTypes
    {
        Data,
        File,
        MemData
    }

    /// <summary>
    /// 写请求的类型
    /// </summary>
    public enum WriteTypes
    {
        Data,
        File,
        MemData
    }

    /// <summary>
    /// 目标设备的类型
    /// </summary>
    public enum DeviceTypeCode : byte
    {
        SenderCard = 0,
        ScanBd = 1,
        FunCard = 2
    }

    #endregion

    #region Event args and delegates

    public delegate void BeginPackageRequestEventHandler(object sender, BeginPackageRequestEventArgs e);

    public delegate void CompletePackageRequestEventHandler(object sender, CompletePackageRequestEventArgs e);

    /// <summary>
    /// 开始处理请求的事件参数
    /// </summary>
    public class BeginPackageRequestEventArgs : EventArgs
    {
        public BeginPackageRequestEventArgs(PackageBase request)
        {
            Request = request;
        }

        public PackageBase Request { get; private set; }
    }

    /// <summary>
    /// 请求处理完成的事件参数
    /// </summary>
    public class CompletePackageRequestEventArgs : EventArgs
    {
        public CompletePackageRequestEventArgs(PackageBase request)
        {
            Request = request;
        }

        public PackageBase Request { get; private set; }
    }

    #endregion

    #region Packages

    /// <summary>
    /// 所有请求封包的基类
    /// </summary>
    public class PackageBase
    {
        public string Tag { get; set; }
        public PackageResults PackResult { get; set; }
        public CommResults CommResult { get; set; }
        public byte AckCode { get; set; }
        public string PortName { get; set; }
        /// <summary>发送卡序号（目标地址）</summary>
        public byte DesAddr { get; set; }
        public byte PortIndex { get; set; }
        public ushort ScanBoardIndex { get; set; }
        public int TimeOut { get; set; }
        public PackTypes PackageType { get; protected set; }
        public BeginPackageRequestEventHandler BeginRequestHandler { get; set; }
        public CompletePackageRequestEventHandler CompleteRequestHandler { get; set; }

        /// <summary>
        /// 通知请求开始处理
        /// </summary>
        public void OnBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (BeginRequestHandler != null)
            {
                BeginRequestHandler(sender, e);
            }
        }

        /// <summary>
        /// 通知请求处理完成
        /// </summary>
        public void OnCompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (CompleteRequestHandler != null)
            {
                CompleteRequestHandler(sender, e);
            }
        }
    }

    public class PackageRequestRead : PackageBase
    {
        public PackageRequestRead()
        {
            PackageType = PackTypes.Read;
        }

        public ReadTypes ReadType { get; protected set; }
        public byte DeviceType { get; set; }
        public ushort HighAddr { get; set; }
        public ushort LowAddr { get; set; }
        public int ReplyDataLength { get; set; }
    }

    /// <summary>
    /// 读控制器，控制器返回数据
    /// </summary>
    public class PackageRequestReadData : PackageRequestRead
    {
        public PackageRequestReadData(int replyDataLength)
        {
            ReadType = ReadTypes.Data;
            ReplyDataLength = replyDataLength;
            Data = new byte[replyDataLength];
        }

        public byte[] Data { get; set; }
        public int DataLength { get; set; }
    }

    /// <summary>
    /// 读控制器，控制器返回文件
    /// </summary>
    public class PackageRequestReadFile : PackageRequestRead
    {
        public PackageRequestReadFile()
        {
            ReadType = ReadTypes.File;
        }

        public string FileNameWithPath { get; set; }
    }

    /// <summary>
    /// 读控制端的内存数据
    /// </summary>
    public class PackageRequestReadMemData : PackageRequestRead
    {
        public PackageRequestReadMemData()
        {
            ReadType = ReadTypes.MemData;
        }
    }

    public class PackageRequestWrite : PackageBase
    {
        public PackageRequestWrite()
        {
            PackageType = PackTypes.Write;
        }

        public WriteTypes WriteType { get; protected set; }
        public byte DeviceType { get; set; }
        public ushort HighAddr { get; set; }
        public ushort LowAddr { get; set; }
    }

    /// <summary>
    /// 设置控制器的数据
    /// </summary>
    public class PackageRequestWriteData : PackageRequestWrite
    {
        public PackageRequestWriteData(byte[] data)
        {
            WriteType = WriteTypes.Data;
            Data = data;
            DataLength = data.Length;
        }

        public byte[] Data { get; set; }
        public int DataLength { get; set; }
        public object Reserved2 { get; set; }
    }

    /// <summary>
    /// 将一个数据文件写入控制器
    /// </summary>
    public class PackageRequestWriteFile : PackageRequestWrite
    {
        public PackageRequestWriteFile()
        {
            WriteType = WriteTypes.File;
        }

        public string FileNameWithPath { get; set; }
    }

    /// <summary>
    /// 向控制端的内存写入数据
    /// </summary>
    public class PackageRequestWriteMemData : PackageRequestWrite
    {
        public PackageRequestWriteMemData()
        {
            WriteType = WriteTypes.MemData;
        }
    }

    /// <summary>
    /// 组合请求：依次处理的一组封包
    /// </summary>
    public class PackageRequestCombination : PackageBase
    {
        private List<PackageBase> _packageList = new List<PackageBase>();

        public List<PackageBase> PackageList
        {
            get { return _packageList; }
        }
    }

    #endregion
}
