// Replacement for the maker's parser of the protocol language file: the brightness tool only
// creates it with the file's name; the tool reads the file's texts through MultiLanguageUtils.
namespace Nova.Resource.Language
{
    /// <summary>
    /// 协议语言文件解析
    /// </summary>
    public class ProtocalLanguageParser
    {
        /// <param name="langFileName">协议语言文件</param>
        public ProtocalLanguageParser(string langFileName)
        {
        }
    }
}
