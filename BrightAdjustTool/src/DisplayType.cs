/*
 * Display kinds; SingleScreen is an alias equal to NormalScreen.
 */
namespace BrightAdjustTool
{
    /// <summary>
    /// 节点所在的显示类型
    /// </summary>
    public enum DisplayType
    {
        NormalScreen = 0,
        SupperDisplay = 1,
        SingleScreen = NormalScreen,
    }
}
