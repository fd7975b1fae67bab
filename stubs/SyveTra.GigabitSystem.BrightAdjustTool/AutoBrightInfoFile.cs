// Replacement for the maker's auto-brightness file (.autobf): the XML of AutoBrightInfo
// (XmlSerializer). Opened with XmlFileFlag.Create, a missing file is created holding empty settings;
// SaveAutoBrightInfo writes settings back to the file.
using System;
using System.IO;
using System.Xml.Serialization;
using Nova.Xml;

namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 自动亮度配置文件
    /// </summary>
    public class AutoBrightInfoFile
    {
        private readonly AutoBrightInfo _autoBrightInfo;
        private readonly string _fileName;

        /// <summary>
        /// 打开自动亮度配置文件
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="flag">打开方式</param>
        /// <param name="isSucceed">是否打开成功</param>
        public AutoBrightInfoFile(string fileName, XmlFile.XmlFileFlag flag, out bool isSucceed)
        {
            isSucceed = false;
            _fileName = fileName;
            XmlSerializer serializer = new XmlSerializer(typeof(AutoBrightInfo));
            try
            {
                if (!File.Exists(fileName) && flag == XmlFile.XmlFileFlag.Create)
                {
                    _autoBrightInfo = new AutoBrightInfo();
                    SaveAutoBrightInfo(_autoBrightInfo);
                }
                else
                {
                    using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        _autoBrightInfo = (AutoBrightInfo)serializer.Deserialize(stream);
                    }
                }
                isSucceed = true;
            }
            catch (InvalidOperationException)
            {
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// 取出文件中的自动亮度配置
        /// </summary>
        public void LoadAutoBrightInfo(out AutoBrightInfo autoBrightInfo)
        {
            autoBrightInfo = _autoBrightInfo;
        }

        /// <summary>
        /// 把自动亮度配置写回文件
        /// </summary>
        public void SaveAutoBrightInfo(AutoBrightInfo autoBrightInfo)
        {
            using (FileStream stream = new FileStream(_fileName, FileMode.Create))
            {
                new XmlSerializer(typeof(AutoBrightInfo)).Serialize(stream, autoBrightInfo);
            }
        }
    }
}
