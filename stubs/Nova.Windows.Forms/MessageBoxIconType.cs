// Replacement for the maker's message-box icon kinds.
namespace Nova.Windows.Forms
{
    /// <summary>
    /// 消息框图标
    /// </summary>
    public enum MessageBoxIconType
    {
        Information,
        Warning,
        Error,
        Hand,
        Question,
        Tick
    }
}
