/*
 * Result codes for brightness adjustment and the completion-notification delegate signature.
 */
namespace BrightAdjustTool
{
    /// <summary>
    /// 调节亮度的结果
    /// </summary>
    public enum AdjustBrightResultType
    {
        Succeed = 0,
        Failed = 1,
        SomeScreenNotExit = 2,
        /// <summary>
        /// Alias of Succeed; both equal 0.
        /// </summary>
        AllSucceed = Succeed,
    }

    public delegate void CompleteAdjustEventHandler(object sender, CompleteAdjustArgs e);
}
