// Replacement for the maker's comm-port match file: the XML of CommPortMatchInfo
// (DataContractSerializer, which writes its dictionary as it is).
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Nova.IO.Port
{
    /// <summary>
    /// 串口匹配文件
    /// </summary>
    public static class CommPortMatchInfoFile
    {
        /// <summary>
        /// 读串口匹配文件
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="matchInfo">匹配信息；没有文件或读不出时为 null</param>
        public static void LoadMatchInfo(string fileName, out CommPortMatchInfo matchInfo)
        {
            matchInfo = null;
            if (!File.Exists(fileName))
            {
                return;
            }
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    matchInfo = (CommPortMatchInfo)new DataContractSerializer(typeof(CommPortMatchInfo)).ReadObject(stream);
                }
            }
            catch (SerializationException)
            {
            }
            catch (XmlException)
            {
            }
            catch (IOException)
            {
            }
        }
    }
}
