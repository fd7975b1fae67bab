// Replacement for the maker's answer to "start reading the software space": whether the first
// request went out. Only after Succeeded does the completion callback follow.
namespace SyveTra.GigabitSystem.HWProgrammedAccessor
{
    /// <summary>
    /// 开始读取软件空间的结果
    /// </summary>
    public enum HWSoftwareSpaceRes
    {
        Succeeded,
        Failed
    }
}
