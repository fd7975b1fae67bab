// Replacement for the maker's enumeration of screen configuration types: the main window only
// names it (a using alias); no value of it is used.
namespace SyveTra.GigabitSystem.DataClass
{
    /// <summary>
    /// 显示屏配置类型
    /// </summary>
    public enum LEDScreenConfigType
    {
    }
}
