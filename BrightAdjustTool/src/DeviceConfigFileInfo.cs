/*
 * Maps each device folder name to a list of config file name sets, one set per display or screen.
 */
using System.Collections.Generic;

namespace BrightAdjustTool
{
    /// <summary>
    /// 对应设备的配置文件
    /// </summary>
    public class DeviceConfigFileInfo
    {
        //每个设备对应的配置信息
        public List<DeviceInfo> DeviceTable = new List<DeviceInfo>();

        /// <summary>
        /// 设备所在文件夹的配置信息
        /// </summary>
        public class DeviceInfo
        {
            public string FolderName = "";
            public List<UpperDisplayOrScreenInfo> ConfigFileInfo = new List<UpperDisplayOrScreenInfo>();
        }


        /// <summary>
        /// As a struct, an entry read from ConfigFileInfo is a copy and must be stored back to
        /// change the list; its strings default to null, unlike FolderName.
        /// </summary>
        public struct UpperDisplayOrScreenInfo
        {
            public string CorTempFileName;
            public string SchedualFileName;
            /// <summary>
            /// 感光自动调节亮度参数
            /// 注：为什么没有温度自动补偿文件名，是因为温度补偿和自动感光调节亮度共用一个文件，且接口一致，无需区分文件名、补偿类型
            /// </summary>
            public string AutoBrightnessFileName;
        }
    }


}
