/*
 * Dialog that checks the user's current password, validates a new one typed twice, and writes it
 * as Base64 to PassWord.txt in the config folder. The caller passes the current password to the
 * constructor. crystalButton_ok_Click runs a chain of checks, and each failing check shows a
 * message and returns early; SavePassWord runs only after every check passes. On success the new
 * value is exposed through Password and DialogResult becomes OK. Message text is looked up by id
 * in _hsLangTable, which UpdateLanguage fills, with the built-in Chinese text as fallback.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Diagnostics;
using Nova.Windows.Forms;

namespace Nova.GigabitController 
{
    /// <summary>
    /// 修改密码界面
    /// </summary>
    public partial class Frm_UserPwdUpdate : Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm 
    {
        /// <summary>
        /// 语言资源表
        /// </summary>
        Hashtable _hsLangTable;

        //目标工程语言资源字符串表
        Hashtable _hsProtocalTable;

        /// <summary>
        /// oldPwd is the password the dialog compares against. Unless it is "666", both comparison
        /// fields also take its value; otherwise they stay null.
        /// </summary>
        public Frm_UserPwdUpdate(string oldPwd)
        {
            InitializeComponent();

            _OldPwd = oldPwd;

            if (oldPwd != "666")
            {
                _passwordCmp1 = oldPwd;
                _passwordCmp2 = oldPwd;
            }
        }

        #region 接口实现
        /// <summary>
        /// 返回密码
        /// </summary>
        public string Password
        {
            // Set only after a successful save, so it stays null when the dialog is cancelled or
            // any check fails.
            get;
            private set;
        }
        #endregion

        #region 字段
        /// <summary>
        /// 录入原始密码
        /// </summary>
        private string _OldPwd = string.Empty;

        /// <summary>
        /// 比较密码（原始密码不是默认密码时为原始密码）
        /// </summary>
        string _passwordCmp1;

        /// <summary>
        /// 比较密码（原始密码不是默认密码时为原始密码）
        /// </summary>
        string _passwordCmp2;
        #endregion


        #region 事件

        /// <summary>
        /// Fires on every edit, so clearing the box, for example by deleting its last character,
        /// shows a warning at once.
        /// </summary>
        private void textBox_OldPwd_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBox_OldPwd.Text))
            {
                ShowMessageBox("OldPwdEmapy", "请输入原始密码!");
            }

        }
        
        private void crystalButton_ok_Click(object sender, EventArgs e)
        {

            // Passes if the typed text equals any of the three stored values. The comparison
            // fields either equal _OldPwd or are null, and string.Equals(null) is false, so in
            // effect the text must match _OldPwd.
            if (!textBox_OldPwd.Text.Equals(_OldPwd)&&
                !textBox_OldPwd.Text.Equals(_passwordCmp1) && 
                !textBox_OldPwd.Text.Equals(_passwordCmp2))
            {
                ShowMessageBox("OldPwdError", "原始密码输入错误!");
                textBox_OldPwd.Focus();
                return;
            }
            // Both new-password boxes must be non-empty; focus returns to the first one.
            if (string.IsNullOrEmpty(textBox_NewPwd.Text) || 
                string.IsNullOrEmpty(textBox_NewPwdDouble.Text))
            {
                ShowMessageBox("NewPwdNoNull", "新密码不允许为空!");
                textBox_NewPwd.Focus();
                return;
            }

            // Exact, case-sensitive comparison of the two entries.
            if (!textBox_NewPwd.Text.Equals(textBox_NewPwdDouble.Text))
            {
                ShowMessageBox("DoublePwdDiff", "两次输入的新密码不相等,请重新输入!");
                return;
            }

            // The new password may not be "666" or "123456"; the message appends the rejected
            // value to a translated prefix.
            if (textBox_NewPwd.Text.Equals("666") ||
                textBox_NewPwd.Text.Equals("123456"))
            {
                string strNewPwdNotValue = string.Empty;

                // Uses the built-in prefix when the id is not found; the combined text is then
                // passed as the fallback text with an empty id.
                if (!CustomTransform.GetLanguageString("NewPwdNotValue", _hsLangTable, out strNewPwdNotValue))
                {
                    strNewPwdNotValue = "新密码不允许为：";
                }

                ShowMessageBox("",strNewPwdNotValue + textBox_NewPwd.Text);
                return;
            }

            // Reached only after the old password has matched, so this rejects reusing it.
            if (textBox_NewPwd.Text.Equals(textBox_OldPwd.Text))
            {
                ShowMessageBox("NewOldPwdSame", "新密码不允许与原始密码相同，请重试!");
                return;
            }

            // Password and DialogResult are set only if the file write succeeds. If the form is
            // shown modally, setting DialogResult closes it once this handler returns, which is
            // after the success box is dismissed.
            if (SavePassWord(textBox_NewPwd.Text))
            {
                Password = textBox_NewPwd.Text;
                DialogResult = DialogResult.OK;
                ShowMessageBox("UpdatePwdSuccess", "修改密码成功!", MessageBoxIconType.Tick);
                
            }
            else
            {
                ShowMessageBox("UpdatePwdFaild", "修改密码失败!");

            }
            

        }

        private void textBox_NewPwd_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox_NewPwdDouble_TextChanged(object sender, EventArgs e)
        {

        }

        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
#endregion

        #region 公共方法
        /// <summary>
        /// SavePassWord
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        private bool SavePassWord(string password)
        {
            // Writes the Base64 form of the password's Encoding.Default bytes, so a 3-byte
            // password becomes 4 characters and a 6-byte one becomes 8.
            FileStream aFile = null;
            try
            {
                // FileMode.Create truncates any existing file, so it holds only the latest
                // password; FileShare.Read lets other readers open it during the write.
                aFile = new FileStream(ConstValue.CONFIG_FOLDER + "PassWord.txt", FileMode.Create, FileAccess.Write, FileShare.Read);

                //base64编码
                byte[] btPwdBuffer = Encoding.Default.GetBytes(password);
                string strPwdBase64 = Convert.ToBase64String(btPwdBuffer);

                //写txt文件
                if (btPwdBuffer != null)
                {
                    aFile.Seek(0, SeekOrigin.Begin);
                    btPwdBuffer = Encoding.Default.GetBytes(strPwdBase64);
                    aFile.Write(btPwdBuffer, 0, btPwdBuffer.Length);
                }
                return true;
            }
            catch (System.Exception)
            {
                // Any exception, such as a missing config folder or denied access, is reported as
                // false; the finally block still closes the stream.
                return false;
            }
            finally
            {
                if (aFile != null)
                {
                        aFile.Close();
                }
                
            }

        }

        /// <summary>
        /// Shorthand for the overload below with the warning icon.
        /// </summary>
        private void ShowMessageBox(string id, string defaultmsg)
        {
            ShowMessageBox(id, defaultmsg, MessageBoxIconType.Warning);
        }

        private void ShowMessageBox(string id, string defaultmsg, MessageBoxIconType boxIconType)
        {
            string messagestr = string.Empty;
            // The id is looked up in _hsLangTable, and the Chinese default is used when the lookup
            // fails.
            if (!CustomTransform.GetLanguageString(id, _hsLangTable, out messagestr))
            {
                messagestr = defaultmsg;
            }
            CustomMessageBox.ShowCustomMessageBox(this, messagestr, "",
               MessageBoxButtons.OK, boxIconType);
        }

        

#endregion

        #region ILCTFunctionForm 成员
        /// <summary>
        /// 更新多语言接口
        /// </summary>
        /// <param name="langFileName">语言资源文件（安装路径+随软件发布的语言资源文件）</param>
        /// <returns>更新是否成功</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Applies translated text to the form's controls, then loads the form's string section
            // that ShowMessageBox uses for its lookups.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_UserPwdUpdate_string", out _hsLangTable);

            //盒子多语言
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);

            return true;
        }

        /// <summary>
        /// 更新字体及其大小接口 - 未实现
        /// </summary>
        /// <param name="font">字体及其大小类型（包含数据）</param>
        /// <returns>更新是否</returns>
        public bool UpdateFont( Font font)
        {
            return true;
        }

       
        #endregion

        


    }
}
