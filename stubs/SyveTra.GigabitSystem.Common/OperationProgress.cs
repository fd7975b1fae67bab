// Replacement for the maker's operations of the brightness tool's message service: what a client
// asks (the tool's ManageReceiveMessage handles each), and what the service broadcasts to the
// registered clients.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 消息的操作
    /// </summary>
    public enum OperationProgress
    {
        RegistSoftWare,
        UnRegistSoftWare,
        SetAdjustMode,
        SetRetryTimes,
        GetAdjustMode,
        GetSchedualFile,
        GetColorTempFile,
        GetAutoBrightFile,
        GetLowBrightFile,
        GetRetryTimes,
        SchedualFileIsChanged,
        AutoBrightFileIsChanged,
        GetStorageFile,
        PauseAutoAdjust,
        GetIsEnableHWProgrammed,

        /// <summary>广播：服务端初始化完成</summary>
        ServerCompleteStart,
        /// <summary>广播：显示屏的调节模式被改变</summary>
        AdjustModeChanged,
        /// <summary>广播：显示屏调节失败后重复调节的次数被改变</summary>
        RetryTimesChanged,
        /// <summary>广播：显示屏是否启用硬件程控被改变</summary>
        IsEnableHWProgrammedChanged
    }
}
