// Replacement for the maker's program configuration: kept as XML (XmlSerializer) in
// ConstValue.APPLICATION_CONFIG_FILE, loaded at start-up and saved on exit.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.CorrectionConfig;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 程序配置
    /// </summary>
    public class ProgramConfig
    {
        #region Fields

        /// <summary>
        /// 默认的DVI分辨率
        /// </summary>
        private static readonly Size[] DEFAULT_RESOLUTIONS = new Size[]
        {
            new Size(800, 600), new Size(1024, 768), new Size(1280, 1024), new Size(1366, 768),
            new Size(1440, 900), new Size(1600, 1200), new Size(1920, 1080), new Size(1920, 1200)
        };

        #endregion

        #region Properties

        /// <summary>上次使用的语言（如 "zh-CN"），空表示默认</summary>
        public string LastLangExtern { get; set; } = "";

        /// <summary>DVI分辨率列表</summary>
        public List<Size> DviResolutionInfoList { get; set; } = new List<Size>();

        /// <summary>点检配置</summary>
        public SerializableDictionary<string, PointDetectConfig> PointDetectConfigDict { get; set; }

        /// <summary>多画面预存配置</summary>
        public SerializableDictionary<string, PicturePrestoreConfig> PicturePrestoreConfigDict { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// 恢复默认的DVI分辨率列表
        /// </summary>
        public void SetDefaultResolution()
        {
            DviResolutionInfoList = new List<Size>(DEFAULT_RESOLUTIONS);
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <returns>成功返回 true</returns>
        public static bool LoadConfigFile(string fileName, ref ProgramConfig config)
        {
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    config = (ProgramConfig)new XmlSerializer(typeof(ProgramConfig)).Deserialize(stream);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        /// <returns>成功返回 true</returns>
        public static bool SaveConfigFile(string fileName, ProgramConfig config)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    new XmlSerializer(typeof(ProgramConfig)).Serialize(stream, config);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
