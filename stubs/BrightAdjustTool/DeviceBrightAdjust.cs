// Replacement for the maker's adjuster of one physical display (DeviceBrightAdjust), not yet done:
// it keeps what the brightness tool hands it; the adjustment itself (AdjustBright and the file
// and mode queries) is a later issue and throws NotImplementedException until then.
// It raises the tool's own CompleteAdjustEventHandler, so it is compiled into the tool's project.
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 一个物理屏（普通屏或超级屏）的亮度调节对象
    /// </summary>
    public class DeviceBrightAdjust
    {
        #region 属性

        /// <summary>
        /// 调节完成事件
        /// </summary>
        public event global::BrightAdjustTool.CompleteAdjustEventHandler CompleteAdjustEvent;

        /// <summary>
        /// 当前驱动芯片类型
        /// </summary>
        public ChipType CurDriverChipType { get; set; }

        /// <summary>
        /// 串口名与该串口上的屏信息列表
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> CurLedInfoDic { get; set; }

        /// <summary>
        /// 串口名与该串口上的发送卡冗余信息
        /// </summary>
        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic { get; set; }

        /// <summary>
        /// 配置文件所在文件夹
        /// </summary>
        public string ConfigDirPath { get; set; }

        /// <summary>
        /// 调节日志所在文件夹
        /// </summary>
        public string AdjustLogDirPath { get; set; }

        /// <summary>
        /// 自动亮度检测周期（毫秒）
        /// </summary>
        public int AutoBrightDetectPeriod { get; set; }

        /// <summary>
        /// 每次读取光探头的次数
        /// </summary>
        public byte ReadLightSensorCnt { get; set; }

        /// <summary>
        /// 是否暂停调节
        /// </summary>
        public bool IsPauseAdjust { get; set; }

        #endregion

        #region 构造

        /// <summary>
        /// 创建一个物理屏的调节对象
        /// </summary>
        public DeviceBrightAdjust(global::SyveTra.Message.Client.LCTServerMessageProxy serverProxy, string displayName, ChipType chipType,
                                  Dictionary<string, List<ILEDDisplayInfo>> ledInfoDic,
                                  Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic,
                                  string configDirPath, bool isEnableHWProgrammed, bool isEnableHWAutoBright)
        {
            CurDriverChipType = chipType;
            CurLedInfoDic = ledInfoDic;
            CurSenderRedundancyDic = senderRedundancyDic;
            ConfigDirPath = configDirPath;
        }

        #endregion

        #region 调节（后续实现）

        public bool AdjustBright()
        {
            throw new NotImplementedException();
        }

        public DisplayAdjustmentType GetAdjustMode()
        {
            throw new NotImplementedException();
        }

        public bool SetAdjustMode(DisplayAdjustmentType adjustMode)
        {
            throw new NotImplementedException();
        }

        public int GetRetryTimes()
        {
            throw new NotImplementedException();
        }

        public void SetRetryTimes(int retryTimes)
        {
            throw new NotImplementedException();
        }

        public string GetSchedualFileName()
        {
            throw new NotImplementedException();
        }

        public string GetColorTempFileName()
        {
            throw new NotImplementedException();
        }

        public string GetAutoBrightFileName()
        {
            throw new NotImplementedException();
        }

        public string GetLowBrightFileName()
        {
            throw new NotImplementedException();
        }

        public void SchedualFileIsChanged()
        {
            throw new NotImplementedException();
        }

        public void AutoBrightFileIsChanged()
        {
            throw new NotImplementedException();
        }

        public bool GetIsEnableHWProgrammed()
        {
            throw new NotImplementedException();
        }

        public void SetIsEnableHWProgrammed(bool isEnable)
        {
            throw new NotImplementedException();
        }

        public bool GetIsEnableHWBrightAdjust()
        {
            throw new NotImplementedException();
        }

        public void SetIsEnableHWAutoBright(bool isEnable)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
