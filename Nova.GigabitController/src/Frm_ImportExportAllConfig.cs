/*
 * Imports and exports the configuration as a zip archive, with ConfigFilePath as the working
 * folder in both directions. Export copies the LCT project folder under the documents path into
 * the config folder and then zips that whole folder. Import extracts an archive into the config
 * folder and then copies its LCT subfolder back to the project folder. Message texts come from the
 * table UpdateLanguage loads, with built-in defaults when a lookup fails. CopyDir, ZipAllFile and
 * UNZipFile catch file errors and report them as false.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Zip;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.GigabitController
{
    public partial class Frm_ImportExportAllConfig : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Zip source and extraction target; starts as ConstValue.CONFIG_FOLDER and can be replaced
        /// through ConfigFilePath.
        /// </summary>
        private string _configFilePath;
        /// <summary>
        /// Filled only by UpdateLanguage from the Frm_ImportExportAllConfig_String section;
        /// GetCustomMessage reads it.
        /// </summary>
        private Hashtable _hsLangTable;

        public Frm_ImportExportAllConfig()
        {
            InitializeComponent();
            _configFilePath = ConstValue.CONFIG_FOLDER;
        }

        /// <summary>
        /// Both handlers read this when clicked, so a new value applies to the next import or
        /// export.
        /// </summary>
        public string ConfigFilePath
        {
            get { return _configFilePath; }
            set { _configFilePath = value; }
        }

        /// <summary>
        /// Import first extracts the chosen archive into the config folder. Once that succeeds, its
        /// LCT subfolder is copied into the LCT folder under MYDOCUMENT_PATH.
        /// </summary>
        private void crystalButton_Import_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Filter = "Zip(*.zip)|*.zip";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    //解压当前工程配置文件
                    if (UNZipFile(fileDialog.FileName, ConfigFilePath))
                    {
                        // The success message depends on extraction alone; the copy back to the
                        // project folder runs after the message is shown.
                        CustomMessageBox.ShowCustomMessageBox(this, GetCustomMessage("UnZipSuccess", "导入配置成功!"));

                        //当前工程目录
                        string projectFolder = ConstValue.MYDOCUMENT_PATH + "\\LCT";

                        // Needs an LCT folder at the archive root. Without it, listing the missing
                        // source throws inside CopyDir, which returns false, and the handler just
                        // returns.
                        if (!CopyDir(ConfigFilePath + "\\LCT", projectFolder))
                        {
                            return;
                        }
                    }
                    else
                    {
                        CustomMessageBox.ShowCustomMessageBox(this, GetCustomMessage("UnZipFailed", "导入配置失败!"));
                    }
                }
            }
        }

        /// <summary>
        /// Export first copies the LCT folder under MYDOCUMENT_PATH, created when missing, into the
        /// config folder so the archive holds the current files. The whole config folder is then
        /// zipped. If the copy fails, no archive is written.
        /// </summary>
        private void crystalButton_Export_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                fileDialog.Filter = "Zip(*.zip)|*.zip";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    //当前工程目录
                    string projectFolder = ConstValue.MYDOCUMENT_PATH + "\\LCT";
                    Directory.CreateDirectory(projectFolder);
                    //拷贝文件到工程文件夹，然后压缩工程文件夹
                    if (!CopyDir(projectFolder, ConfigFilePath + "\\LCT"))
                    {
                        CustomMessageBox.ShowCustomMessageBox(this, GetCustomMessage("ZipFailed", "导出配置失败!"));
                        return;
                    }
                    // Zips the entire config folder, so the archive also holds anything else
                    // already in it besides the fresh LCT copy.
                    if (ZipAllFile(fileDialog.FileName, ConfigFilePath))
                    {
                        CustomMessageBox.ShowCustomMessageBox(this, GetCustomMessage("ZipSuccess", "导出配置成功!"));
                    }
                    else
                    {
                        CustomMessageBox.ShowCustomMessageBox(this, GetCustomMessage("ZipFailed", "导出配置失败!"));
                    }
                }
            }
        }

        /// <summary>
        /// The designer also sets this button's DialogResult to Cancel.
        /// </summary>
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the translated text for messageKey, or messageDefault whenever the lookup
        /// reports failure.
        /// </summary>
        private string GetCustomMessage(string messageKey, string messageDefault)
        {
            string strMessage = "";
            if (!CustomTransform.GetLanguageString(messageKey, _hsLangTable, out strMessage))
            {
                strMessage = messageDefault;
            }
            return strMessage;
        }

        /// <summary>
        /// 拷贝文件夹
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="aimPath"></param>
        private bool CopyDir(string srcPath, string aimPath)
        {
            // Recursive: any false from a nested call stops the whole copy, and any exception,
            // such as a missing source folder, returns false. Files copied before a failure stay
            // in place. For example, copying A, which holds a.txt and folder B, to X yields
            // X\a.txt plus X\B with B's contents.
            try
            {
                // 检查目标目录是否以目录分割字符结束如果不是则添加之
                if (aimPath[aimPath.Length - 1] != Path.DirectorySeparatorChar)
                {
                    // Makes aimPath + file name land inside the target, so X becomes X\ before
                    // a.txt is appended.
                    aimPath += Path.DirectorySeparatorChar;
                }

                // 判断目标目录是否存在如果不存在则新建之
                if (!Directory.Exists(aimPath))
                {
                    Directory.CreateDirectory(aimPath);
                }

                // 得到源目录的文件列表，该里面是包含文件以及目录路径的一个数组
                string[] fileList = Directory.GetFileSystemEntries(srcPath);

                // 遍历所有的文件和目录
                foreach (string file in fileList)
                {
                    // 先当作目录处理如果存在这个目录就递归Copy该目录下面的文件
                    if (Directory.Exists(file))
                    {
                        if (!CopyDir(file, aimPath + Path.GetFileName(file)))
                        {
                            return false;
                        }
                    }
                    // 否则直接Copy文件
                    else
                    {
                        // The true flag overwrites existing files, so repeated imports or exports
                        // replace older copies instead of throwing.
                        File.Copy(file, aimPath + Path.GetFileName(file), true);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        #region ILCTFunctionForm 成员

        public bool UpdateFont(Font windowFont)
        {
            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Applies the form texts first, then loads the message table that dialogs from later
            // clicks use.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ImportExportAllConfig_String", out _hsLangTable);
            return true;
        }

        #endregion

        #region 压缩解压方法

        private bool ZipAllFile(string zipFileName, string sourceFolder)
        {
            try
            {
                FastZip objZip = new FastZip();
                // Subfolders are included.
                objZip.CreateZip(zipFileName, sourceFolder, true, "");
                return true;
            }
            catch
            {
                // Any failure inside FastZip, such as an unwritable target file, becomes false
                // here, and the caller shows the failure message.
                return false;
            }
        }

        private bool UNZipFile(string zipFileName, string targetFolder)
        {
            try
            {
                FastZip objZip = new FastZip();
                // Extracts with the same empty filter; existing files in targetFolder may be
                // replaced by archive entries of the same name.
                objZip.ExtractZip(zipFileName, targetFolder, "");
                return true;
            }
            catch
            {
                // Any exception, such as a corrupt or unreadable archive, yields false so the
                // import shows its failure message.
                return false;
            }
        }
        #endregion
    }
}
