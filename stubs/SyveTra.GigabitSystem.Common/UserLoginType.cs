// Replacement for the maker's user levels: the levels FormMain's logins set and its menus test.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 用户登录级别。Normal 为初始级别（未登录）。
    /// </summary>
    public enum UserLoginType
    {
        /// <summary>普通用户（未登录）</summary>
        Normal = 0,
        /// <summary>高级用户</summary>
        Advanced,
        /// <summary>调试用户（最高级别，可打开调试页面）</summary>
        SuperAdvanced,
        /// <summary>演示模式用户</summary>
        Debuger,
        /// <summary>安装用户</summary>
        Installer
    }
}
