// Replacement for the maker's system profile: what a "*.scfg" file holds (XML through
// XmlSerializer), loaded by the screen configuration (FrmSysConfigMode) and sent to the hardware.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 系统配置文件的内容
    /// </summary>
    public class SystemParameterConfig
    {
        /// <summary>屏体信息数据块（格式见 TGProtocolParser 的寄存器表，数据块 A）</summary>
        public byte[] ScreenCfgInfo { get; set; }

        /// <summary>冗余信息</summary>
        public List<SenderRedundancyInfo> ReduInfoList { get; set; }

        /// <summary>扫描板参数</summary>
        public ScanBoardProperty SacnBdProp { get; set; }

        /// <summary>采集画面的帧率（早期 VDC150 的虚拟帧率）</summary>
        public int CaptureScreenFrame { get; set; }
    }
}
