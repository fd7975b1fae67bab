// Replacement for the login state of the main window: the type of the user logged in, Normal until
// a login changes it.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 用户登录信息
    /// </summary>
    public class UserLoginInfo
    {
        /// <summary>
        /// 当前用户类型
        /// </summary>
        public UserLoginType UserLoginType { get; set; } = UserLoginType.Normal;
    }
}
