// Replacement for the maker's OE description file reader: the file is XML of a list of items.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// OE描述文件
    /// </summary>
    public static class OEDiscriptionFileCreator
    {
        /// <summary>
        /// 读取OE描述文件
        /// </summary>
        /// <returns>读取成功返回 true</returns>
        public static bool LoadFromOEDiscriptionFile(string fileName, out List<OEDiscriptionItem> itemList)
        {
            itemList = null;
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    itemList = (List<OEDiscriptionItem>)new XmlSerializer(typeof(List<OEDiscriptionItem>)).Deserialize(stream);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
