// Replacement for the file-path constants the main window hands to the EDID window.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 文件路径常量
    /// </summary>
    public static class ConstFilePath
    {
        /// <summary>
        /// EDID文件的默认路径（配置目录下）
        /// </summary>
        public static readonly string EDID_FILE_PATH = ConstValue.CONFIG_FOLDER + "EDID\\";
    }
}
