// Plain stand-in for the window of the user's external programs: reads the program list from its
// XML file, shows it page by page, and writes it back (the stand-in neither adds nor starts programs).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.UI;

namespace Nova.Control.ExternalProgram
{
    /// <summary>
    /// 常用程序窗口（替身）
    /// </summary>
    public class Form_ExternalContaner : ModuleStandInForm
    {
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(List<ExternalProgramInfo>));
        private List<ExternalProgramInfo> _programList = new List<ExternalProgramInfo>();

        public Form_ExternalContaner()
            : base("External programs")
        {
        }

        /// <summary>
        /// 默认页名称
        /// </summary>
        public string DefaultPageName { get; set; }

        /// <summary>
        /// Reads the list from the file (a missing file gives an empty list) and shows each page with
        /// its programs; the default page is always shown.
        /// </summary>
        public void InitializeForm(string configFile)
        {
            if (File.Exists(configFile))
            {
                using (FileStream stream = File.OpenRead(configFile))
                {
                    _programList = (List<ExternalProgramInfo>)_serializer.Deserialize(stream);
                }
            }
            Hold(string.Empty, DefaultPageName);
            foreach (IGrouping<string, ExternalProgramInfo> page in _programList.GroupBy(program => program.PageName))
            {
                Hold(string.Join(", ", page.Select(program => program.FilePath)), page.Key);
            }
        }

        /// <summary>
        /// 将程序列表保存到文件
        /// </summary>
        public void SaveAsConfigurationFile(string configFile)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(configFile)));
            using (FileStream stream = File.Create(configFile))
            {
                _serializer.Serialize(stream, _programList);
            }
        }
    }
}
