// Replacement for the maker's redundancy entry: a sending-card port backed up by another one.
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 发送卡网口冗余（备份）信息
    /// </summary>
    public class SenderRedundancyInfo : ICloneable
    {
        /// <summary>主发送卡序号</summary>
        public byte MasterSenderIndex { get; set; }

        /// <summary>主网口序号</summary>
        public byte MasterPortIndex { get; set; }

        /// <summary>备份发送卡序号</summary>
        public byte BackupSenderIndex { get; set; }

        /// <summary>备份发送卡序号（BackupSenderIndex 的另一写法）</summary>
        public byte SlaveSenderIndex
        {
            get { return BackupSenderIndex; }
        }

        /// <summary>备份网口序号</summary>
        public byte BackupPortIndex { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
