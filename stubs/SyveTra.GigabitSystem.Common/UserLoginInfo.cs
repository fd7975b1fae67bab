// Replacement for the maker's login record: the level of the user logged in to the main window.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 当前登录用户的信息
    /// </summary>
    public class UserLoginInfo
    {
        /// <summary>
        /// 当前用户级别，初始为 Normal
        /// </summary>
        public UserLoginType UserLoginType { get; set; } = UserLoginType.Normal;
    }
}
