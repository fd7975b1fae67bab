// Replacement for the user types of the main window's logins.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 用户类型
    /// </summary>
    public enum UserLoginType
    {
        Normal,
        Advanced,
        SuperAdvanced,
        Debuger,
        Installer
    }
}
