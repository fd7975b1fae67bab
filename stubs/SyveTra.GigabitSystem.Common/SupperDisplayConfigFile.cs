// Replacement for the maker's reader of the super (combined) display file: the file is the XML of
// the list of SupperDisplayInfo (XmlSerializer).
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 超级显示屏配置文件
    /// </summary>
    public static class SupperDisplayConfigFile
    {
        /// <summary>
        /// 读出配置文件中的所有超级显示屏
        /// </summary>
        /// <param name="fileName">配置文件路径</param>
        /// <param name="supperDisplayList">超级显示屏列表；没有配置文件时为空表，文件读不出时为 null</param>
        public static void LoadAllSupperDisplayInfo(string fileName, out List<SupperDisplayInfo> supperDisplayList)
        {
            supperDisplayList = null;
            if (!File.Exists(fileName))
            {
                supperDisplayList = new List<SupperDisplayInfo>();
                return;
            }
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    supperDisplayList = (List<SupperDisplayInfo>)new XmlSerializer(typeof(List<SupperDisplayInfo>)).Deserialize(stream);
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            catch (IOException)
            {
            }
        }
    }
}
