using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.BrightAdjustTool;


namespace BrightAdjustTool
{
    /// <summary>
    /// 一个调节对象信息类
    /// </summary>
    public class OneAdjustObjInfo
    {
        /// <summary>
        /// Reference fields start empty or null: PhysicalInfo and AdjustInfo stay null until
        /// assigned, so readers must check them before use.
        /// </summary>
        public OneAdjustObjInfo()
        { }

        /// <summary>
        /// 调节显示屏的名字
        /// </summary>
        public string DisplayName = "";
        /// <summary>
        /// 是否可编程
        /// </summary>
        public bool IsEnableHWProgrammed = false;

        /// <summary>
        /// 当前显示屏的显示屏类型
        /// </summary>
        public DisplayType CurDisplayType;

        /// <summary>
        /// 物理结构信息
        /// </summary>
        public PhysicalDisplayInfo PhysicalInfo = null;

        /// <summary>
        /// 显示屏的芯片信息
        /// </summary>
        public ChipType DirverChip = ChipType.Unknown;

        /// <summary>
        /// 显示屏调节模式
        /// </summary>
        public DisplayAdjustmentType AjustMode;

        /// <summary>
        /// 上次调节的信息
        /// </summary>
        public OneDisplayLastAdjustInfo AdjustInfo = null;

        /// <summary>
        /// Tag is a free string with an empty default; nothing in this class reads or sets it.
        /// </summary>
        public string Tag = "";

        /// <summary>
        /// 是否可以自动调节
        /// </summary>
        public bool IsEnableHWAutoBright=false;
    }
}
