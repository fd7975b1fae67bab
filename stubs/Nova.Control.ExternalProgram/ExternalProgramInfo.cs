// Replacement for one entry of the external-program list file (see Form_ExternalContaner).
namespace Nova.Control.ExternalProgram
{
    /// <summary>
    /// 常用程序项
    /// </summary>
    public class ExternalProgramInfo
    {
        /// <summary>
        /// 所在页名称
        /// </summary>
        public string PageName { get; set; }

        /// <summary>
        /// 程序文件路径
        /// </summary>
        public string FilePath { get; set; }
    }
}
