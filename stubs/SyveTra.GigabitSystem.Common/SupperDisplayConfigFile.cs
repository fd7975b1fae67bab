// Replacement for the maker's combined-display file: an XML list of SupperDisplayInfo.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 组合屏配置文件
    /// </summary>
    public static class SupperDisplayConfigFile
    {
        /// <summary>
        /// 读出文件中的全部组合屏；文件不存在时没有组合屏
        /// </summary>
        public static void LoadAllSupperDisplayInfo(string fileName, out List<SupperDisplayInfo> supperDisplayList)
        {
            if (!File.Exists(fileName))
            {
                supperDisplayList = new List<SupperDisplayInfo>();
                return;
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<SupperDisplayInfo>));
                supperDisplayList = (List<SupperDisplayInfo>)serializer.Deserialize(stream);
            }
        }
    }
}
