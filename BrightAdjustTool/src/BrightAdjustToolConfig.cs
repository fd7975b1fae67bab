/*
 * Top-level tool settings: log retention, auto-adjust period and sensor read count, plus folder
 * lists for super displays and for normal screens grouped by serial number.
 */
using System.Collections.Generic;

namespace BrightAdjustTool
{
    /// <summary>
    /// 亮度校正工具总体配置信息
    /// </summary>
    public class BrightAdjustToolConfig
    {
        public int LogEffectiveDays = 30;
        public int AutoAdjustPeriod = 60000;
        /// <summary>
        /// 自动调节亮度，一次读取亮度传感值的次数
        ///  </summary>
        public byte AutoBrightReadLuxCnt = 5;

        /// <summary>
        /// 超级屏所有的配置目录
        /// </summary>
        public List<string> SupperDisplayFolderList = new List<string>();

        /// <summary>
        /// 普通普通屏的信息列表
        /// </summary>
        public List<NormalScreenFolderInfo> NormalScreenFolderInfoList = new List<NormalScreenFolderInfo>();
    }

    /// <summary>
    /// 普通屏的备注名称配置信息
    /// </summary>
    public class NormalScreenFolderInfo
    {
        /// <summary>
        /// Serial numbers paired with DeviceFolderName in one entry; the list starts empty, not
        /// null.
        /// </summary>
        public List<string> SnList = new List<string>();
        public string DeviceFolderName = "";
    }
}
