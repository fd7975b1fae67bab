// Replacement for the maker's XML file helper: of it the callers use the flag that says how a file
// is opened.
namespace Nova.Xml
{
    /// <summary>
    /// XML 文件
    /// </summary>
    public static class XmlFile
    {
        /// <summary>
        /// 打开文件的方式
        /// </summary>
        public enum XmlFileFlag
        {
            /// <summary>文件不存在时新建</summary>
            Create,
        }
    }
}
