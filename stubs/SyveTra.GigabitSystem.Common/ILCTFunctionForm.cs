// Replacement for the maker's interface of the program's function windows: each takes a new
// language and font from the main window.
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 功能窗口
    /// </summary>
    public interface ILCTFunctionForm
    {
        /// <summary>更新界面语言</summary>
        /// <param name="langFileName">界面语言文件</param>
        /// <param name="proxyLangName">协议语言文件</param>
        bool UpdateLanguage(string langFileName, string proxyLangName);

        /// <summary>更新界面字体</summary>
        bool UpdateFont(Font font);
    }
}
