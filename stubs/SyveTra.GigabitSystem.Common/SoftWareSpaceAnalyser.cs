// Replacement for the maker's decoder and encoder of the sending card's software space: turns the
// screen and redundancy blobs (format in TGProtocolParser's layout table) into their data classes
// and back.
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 软件空间数据解析
    /// </summary>
    public static class SoftWareSpaceAnalyser
    {
        private const int SCREENINFO_HEAD_BYTES = 10;
        private const int SCREEN_HEAD_BYTES = 10;
        private const int SCANBOARD_BYTES = 12;
        private const int REDUNDANCY_HEAD_BYTES = 4;
        private const int REDUNDANCY_ENTRY_BYTES = 4;

        /// <summary>
        /// 解析屏体信息数据块
        /// </summary>
        /// <param name="data">数据块（含开头的长度字段）</param>
        /// <param name="dviInfo">显卡输出信息；为 null 时新建</param>
        /// <param name="graphRealWidth">显示屏实际用到的显卡输出宽度</param>
        /// <param name="ledDisplayList">解析出的显示屏</param>
        /// <param name="screenCount">显示屏个数</param>
        /// <returns>数据块完整且各字段自洽时为 true，此时才改写各输出参数</returns>
        public static bool ArrayToDviScreenInfo(byte[] data, ref GraphicsDVIPortInfo dviInfo, ref ushort graphRealWidth,
            ref List<ILEDDisplayInfo> ledDisplayList, ref ushort screenCount)
        {
            int length;
            if (!CheckBlobLength(data, SCREENINFO_HEAD_BYTES, out length))
            {
                return false;
            }

            int count = ReadUShort(data, 8);
            List<ILEDDisplayInfo> screens = new List<ILEDDisplayInfo>();
            int realWidth = 0;
            int offset = SCREENINFO_HEAD_BYTES;
            for (int i = 0; i < count; i++)
            {
                if (offset + SCREEN_HEAD_BYTES > length)
                {
                    return false;
                }
                ComplexLEDDisplayInfo screen = new ComplexLEDDisplayInfo();
                screen.X = ReadUShort(data, offset);
                screen.Y = ReadUShort(data, offset + 2);
                screen.Width = ReadUShort(data, offset + 4);
                screen.Height = ReadUShort(data, offset + 6);
                int scanBoardCount = ReadUShort(data, offset + 8);
                offset += SCREEN_HEAD_BYTES;
                if (offset + scanBoardCount * SCANBOARD_BYTES > length)
                {
                    return false;
                }
                for (int j = 0; j < scanBoardCount; j++)
                {
                    ScanBoardRegionInfo scanBoard = new ScanBoardRegionInfo();
                    scanBoard.SenderIndex = data[offset];
                    scanBoard.PortIndex = data[offset + 1];
                    scanBoard.ConnectIndex = ReadUShort(data, offset + 2);
                    scanBoard.X = ReadUShort(data, offset + 4);
                    scanBoard.Y = ReadUShort(data, offset + 6);
                    scanBoard.Width = ReadUShort(data, offset + 8);
                    scanBoard.Height = ReadUShort(data, offset + 10);
                    screen.ScanBoardList.Add(scanBoard);
                    offset += SCANBOARD_BYTES;
                }
                realWidth = System.Math.Max(realWidth, screen.X + screen.Width);
                screens.Add(screen);
            }
            if (offset != length)
            {
                return false;
            }

            if (dviInfo == null)
            {
                dviInfo = new GraphicsDVIPortInfo();
            }
            dviInfo.GraphicsWidth = ReadUShort(data, 2);
            dviInfo.GraphicsHeight = ReadUShort(data, 4);
            dviInfo.DviPortCols = data[6];
            dviInfo.DviPortRows = data[7];
            graphRealWidth = (ushort)realWidth;
            ledDisplayList = screens;
            screenCount = (ushort)count;
            return true;
        }

        /// <summary>
        /// 解析冗余信息数据块
        /// </summary>
        /// <param name="data">数据块（含开头的长度字段）</param>
        /// <param name="reduInfoList">解析出的冗余信息</param>
        /// <param name="reduCount">冗余信息条数</param>
        /// <returns>数据块完整且各字段自洽时为 true，此时才改写冗余信息列表</returns>
        public static bool ArrayToSenderRedundanceInfo(byte[] data, ref List<SenderRedundancyInfo> reduInfoList, out ushort reduCount)
        {
            reduCount = 0;
            int length;
            if (!CheckBlobLength(data, REDUNDANCY_HEAD_BYTES, out length))
            {
                return false;
            }
            int count = ReadUShort(data, 2);
            if (REDUNDANCY_HEAD_BYTES + count * REDUNDANCY_ENTRY_BYTES != length)
            {
                return false;
            }

            List<SenderRedundancyInfo> list = new List<SenderRedundancyInfo>();
            for (int offset = REDUNDANCY_HEAD_BYTES; offset < length; offset += REDUNDANCY_ENTRY_BYTES)
            {
                SenderRedundancyInfo info = new SenderRedundancyInfo();
                info.MasterSenderIndex = data[offset];
                info.MasterPortIndex = data[offset + 1];
                info.BackupSenderIndex = data[offset + 2];
                info.BackupPortIndex = data[offset + 3];
                list.Add(info);
            }
            reduInfoList = list;
            reduCount = (ushort)count;
            return true;
        }

        /// <summary>
        /// 把显卡输出信息与显示屏组成屏体信息数据块（ArrayToDviScreenInfo 的逆过程）
        /// </summary>
        /// <param name="dviInfo">显卡输出信息</param>
        /// <param name="ledDisplayList">显示屏，均为由扫描板组成的 ComplexLEDDisplayInfo</param>
        /// <returns>数据块（含开头的长度字段）</returns>
        public static byte[] DviScreenInfoToArray(GraphicsDVIPortInfo dviInfo, List<ILEDDisplayInfo> ledDisplayList)
        {
            int length = SCREENINFO_HEAD_BYTES;
            foreach (ILEDDisplayInfo screen in ledDisplayList)
            {
                length += SCREEN_HEAD_BYTES + ((ComplexLEDDisplayInfo)screen).ScanBoardList.Count * SCANBOARD_BYTES;
            }
            byte[] data = new byte[length];
            WriteUShort(data, 0, length);
            WriteUShort(data, 2, dviInfo.GraphicsWidth);
            WriteUShort(data, 4, dviInfo.GraphicsHeight);
            data[6] = (byte)dviInfo.DviPortCols;
            data[7] = (byte)dviInfo.DviPortRows;
            WriteUShort(data, 8, ledDisplayList.Count);
            int offset = SCREENINFO_HEAD_BYTES;
            foreach (ILEDDisplayInfo info in ledDisplayList)
            {
                ComplexLEDDisplayInfo screen = (ComplexLEDDisplayInfo)info;
                WriteUShort(data, offset, screen.X);
                WriteUShort(data, offset + 2, screen.Y);
                WriteUShort(data, offset + 4, screen.Width);
                WriteUShort(data, offset + 6, screen.Height);
                WriteUShort(data, offset + 8, screen.ScanBoardList.Count);
                offset += SCREEN_HEAD_BYTES;
                foreach (ScanBoardRegionInfo scanBoard in screen.ScanBoardList)
                {
                    data[offset] = scanBoard.SenderIndex;
                    data[offset + 1] = scanBoard.PortIndex;
                    WriteUShort(data, offset + 2, scanBoard.ConnectIndex);
                    WriteUShort(data, offset + 4, scanBoard.X);
                    WriteUShort(data, offset + 6, scanBoard.Y);
                    WriteUShort(data, offset + 8, scanBoard.Width);
                    WriteUShort(data, offset + 10, scanBoard.Height);
                    offset += SCANBOARD_BYTES;
                }
            }
            return data;
        }

        /// <summary>
        /// 把冗余信息组成冗余信息数据块（ArrayToSenderRedundanceInfo 的逆过程）
        /// </summary>
        /// <returns>数据块（含开头的长度字段）</returns>
        public static byte[] SenderRedundanceInfoToArray(List<SenderRedundancyInfo> reduInfoList)
        {
            int length = REDUNDANCY_HEAD_BYTES + reduInfoList.Count * REDUNDANCY_ENTRY_BYTES;
            byte[] data = new byte[length];
            WriteUShort(data, 0, length);
            WriteUShort(data, 2, reduInfoList.Count);
            int offset = REDUNDANCY_HEAD_BYTES;
            foreach (SenderRedundancyInfo info in reduInfoList)
            {
                data[offset] = info.MasterSenderIndex;
                data[offset + 1] = info.MasterPortIndex;
                data[offset + 2] = info.BackupSenderIndex;
                data[offset + 3] = info.BackupPortIndex;
                offset += REDUNDANCY_ENTRY_BYTES;
            }
            return data;
        }

        private static bool CheckBlobLength(byte[] data, int headBytes, out int length)
        {
            length = 0;
            if (data == null || data.Length < headBytes)
            {
                return false;
            }
            length = ReadUShort(data, 0);
            return length >= headBytes && length <= data.Length;
        }

        private static ushort ReadUShort(byte[] data, int offset)
        {
            return (ushort)(data[offset] | (data[offset + 1] << 8));
        }

        private static void WriteUShort(byte[] data, int offset, int value)
        {
            data[offset] = (byte)value;
            data[offset + 1] = (byte)(value >> 8);
        }
    }
}
