/*
 * Tests the user menu's windows in two ways: some drive a window directly, and others drive the
 * main window through MainWindow. Private text boxes and buttons are found by name through
 * MainWindow.Get. Enter fills a box, clicks a button and returns only the message-box texts a
 * DialogAnswerer recorded during that click. In main-window tests, LoginAnswerer types the
 * password into the login window a menu item opens. Tests that create the password file or start
 * the demo proxy undo that in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The user menu's windows: login, password change and the debug page.
    /// </summary>
    public class UserTests
    {
        /// <summary>
        /// ConstValue paths use backslashes, and Local swaps them for the platform separator so
        /// File calls work where it is '/'.
        /// </summary>
        private static readonly string PasswordFile = Local(ConstValue.CONFIG_FOLDER + "PassWord.txt");

        [Fact]
        public void LoginAcceptsOnlyTheRightPassword()
        {
            // "666" is the password this window accepts, as the last Enter below shows.
            using (Frm_UserLogin login = new Frm_UserLogin("666"))
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                login.Show();
                // Each refused entry shows exactly one box and leaves DialogResult other than OK.
                Assert.Equal(new[] { "密码不能为空！" }, Enter(login, answerer, "textBox_password", "", "crystalButton_ok"));
                Assert.Equal(new[] { "密码无效！" }, Enter(login, answerer, "textBox_password", "556", "crystalButton_ok"));
                Assert.Equal(new[] { "密码无效！" }, Enter(login, answerer, "textBox_password", "admin", "crystalButton_ok"));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);

                // No message list is checked here; success is seen only through DialogResult.
                Enter(login, answerer, "textBox_password", "666", "crystalButton_ok");
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
        }

        [Fact]
        public void ChangedPasswordIsWrittenAndReadBackAtStartUp()
        {
            // The folder must exist for the password file the window writes.
            Directory.CreateDirectory(Path.GetDirectoryName(PasswordFile));
            try
            {
                using (Frm_UserPwdUpdate update = new Frm_UserPwdUpdate("666"))
                using (DialogAnswerer answerer = new DialogAnswerer())
                {
                    update.Show();
                    Set(update, "textBox_OldPwd", "666");
                    Set(update, "textBox_NewPwd", "led2012");
                    // The confirmation box is the one Enter fills, so the click happens after all
                    // three boxes are set.
                    Enter(update, answerer, "textBox_NewPwdDouble", "led2012", "crystalButton_ok");
                    Assert.Equal(new[] { "修改密码成功!" }, answerer.Messages);
                    Assert.Equal("led2012", update.Password);
                }
                // The file holds Base64 of the password's bytes: "led2012" is seven bytes in an
                // ASCII-compatible encoding, which gives the twelve characters "bGVkMjAxMg==".
                Assert.Equal(Convert.ToBase64String(Encoding.Default.GetBytes("led2012")), File.ReadAllText(PasswordFile));

                using (MainWindow main = new MainWindow())
                {
                    // A fresh main window reads the file while it is built and keeps the password
                    // in ADVANCED_USER_PW.
                    Assert.Equal("led2012", main.Field<string>("ADVANCED_USER_PW"));
                }
            }
            finally
            {
                // PasswordChangeRefuses… asserts that this file is absent, so it must not survive
                // this test.
                File.Delete(PasswordFile);
            }
        }

        [Fact]
        public void PasswordChangeRefusesWrongOldPasswordAndDifferentConfirmation()
        {
            using (Frm_UserPwdUpdate update = new Frm_UserPwdUpdate("666"))
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                update.Show();
                // The new password and its confirmation match, so the first refusal can come only
                // from the wrong old password.
                Set(update, "textBox_NewPwd", "abc");
                Set(update, "textBox_NewPwdDouble", "abc");
                Assert.Equal(new[] { "原始密码输入错误!" }, Enter(update, answerer, "textBox_OldPwd", "admin", "crystalButton_ok"));

                // The old password is now right, so only the differing confirmation is left to
                // refuse.
                Set(update, "textBox_NewPwdDouble", "abd");
                Assert.Equal(new[] { "两次输入的新密码不相等,请重新输入!" }, Enter(update, answerer, "textBox_OldPwd", "666", "crystalButton_ok"));
                // Password stays null because no change was accepted.
                Assert.Null(update.Password);
            }
            // A refused change writes no file.
            Assert.False(File.Exists(PasswordFile));
        }

        [Fact]
        public void DebugPageWritesChipConfigurationToTheCard()
        {
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            // The demo proxy is initialised and registered before the debug page is given it.
            proxy.Initalize();
            string version;
            proxy.Register("", out version);
            // The per-user copy of the scan board's register block 0x200, as the demo data ships it.
            string block = Local(LCTServerProxyTest.APPDATA_PATH + "Scanner\\200");
            // As FormMain holds it; the device keeps the payload's configuration bytes, not the chip type.
            ScanBoardProperty scanBoardProp = new ScanBoardProperty();
            try
            {
                using (FrmDebuger debuger = new FrmDebuger(proxy, "", scanBoardProp))
                using (DialogAnswerer answerer = new DialogAnswerer())
                {
                    // An empty map of displays per port is given before the window is shown.
                    debuger.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    debuger.Show();
                    ((RadioButton)MainWindow.Get(debuger, "radioButton_sendToSpecial")).Checked = true;
                    ((NumericUpDown)MainWindow.Get(debuger, "numericUpDown_scanBD")).Value = 3;
                    // Seven spinners are set to 1. Each name joins a channel, low or high, and a
                    // digit.
                    foreach (string bit in new[] { "R_low0", "R_high7", "G_low1", "B_high3", "RS_low2", "GS_high6", "BS_low5" })
                    {
                        ((NumericUpDown)MainWindow.Get(debuger, "numericUpDown" + bit)).Value = 1;
                    }
                    ((Button)MainWindow.Get(debuger, "crystalButton_SendChipCfg")).PerformClick();
                    // WaitFor pumps the message loop until the answerer's timer has closed the
                    // first confirmation box; each send adds one message.
                    Assert.True(MainWindow.WaitFor(() => answerer.Messages.Count == 1));
                    ((Button)MainWindow.Get(debuger, "crystalButton_SendChipCfgSecond")).PerformClick();
                    Assert.True(MainWindow.WaitFor(() => answerer.Messages.Count == 2));
                    Assert.Equal(new[] { "发送成功！", "发送成功！" }, answerer.Messages);
                }
                // The block file is read after the page is disposed, from the per-user copy the
                // demo proxy writes.
                byte[] registers = File.ReadAllBytes(block);
                // Eight bytes are checked at each of two offsets. Slice throws if the file is
                // shorter than an offset plus eight.
                Assert.Equal(new byte[] { 0x01, 0x80, 0x02, 0x00, 0x00, 0x08, 0x01, 0x80 }, Slice(registers, 0x8D, 8));
                Assert.Equal(new byte[] { 0x04, 0x00, 0x00, 0x40, 0x20, 0x00, 0x04, 0x00 }, Slice(registers, 0xEA, 8));
            }
            finally
            {
                // Terminate runs in finally, so the demo proxy ends even when an assertion fails.
                proxy.Terminate();
            }
        }

        [Fact]
        public void AdvancedLoginShowsTheAdvancedMenusUntilLogout()
        {
            using (MainWindow main = new MainWindow())
            using (DialogAnswerer answerer = LoginAnswerer("666"))
            {
                ToolStripItem screenConfig = main.Field<ToolStripItem>("toolStripButton_LED");
                ToolStripItem updatePassword = main.Field<ToolStripItem>("ToolStripMenuItem_UpdatePassWord");
                main.Click("ToolStripMenuItem_AdvanceLogin");
                // Available is checked rather than Visible, because menu items report not visible
                // while their menu is closed.
                Assert.True(screenConfig.Available && updatePassword.Available);
                // Advanced login shows the screen and password items but not the debug page.
                Assert.False(main.Field<ToolStripItem>("ToolStripMenuItem_debugPage").Available);

                main.Click("ToolStripMenuItem_AdvanceLogout");
                // Logout hides both items again.
                Assert.False(screenConfig.Available || updatePassword.Available);
            }
        }

        [Fact]
        public void DebuggerLoginOpensTheDebugPage()
        {
            using (MainWindow main = new MainWindow())
            using (DialogAnswerer answerer = LoginAnswerer("555"))
            {
                ToolStripItem debugPage = main.Field<ToolStripItem>("ToolStripMenuItem_debugPage");
                Assert.False(debugPage.Available);
                main.Click("ToolStripMenuItem_debugerLogin");
                Assert.True(debugPage.Available);

                main.Click("ToolStripMenuItem_debugPage");
                // The debug page is created and shown by the main window and kept in _frmDebuger.
                Assert.True(main.Field<FrmDebuger>("_frmDebuger").Visible);
            }
        }

        [Fact]
        public void DemoEntryWithTheDemoPasswordEntersDemoMode()
        {
            using (MainWindow main = new MainWindow())
            using (DialogAnswerer answerer = LoginAnswerer("888"))
            {
                main.Click("ToolStripMenuItem_Demo");
                // Demo mode replaces the main window's proxy with the demo proxy type.
                Assert.IsType<LCTServerProxyTest>(main.Field<object>("_proxy"));
            }
        }

        /// <summary>Answers the login window with the password, and any message box with OK.</summary>
        private static DialogAnswerer LoginAnswerer(string password)
        {
            DialogAnswerer answerer = new DialogAnswerer();
            // OnDialog runs on every timer tick while the login window stays open.
            answerer.OnDialog = form =>
            {
                // The DialogResult check stops the password being typed again once the window has
                // accepted it and is closing.
                if (form is Frm_UserLogin && form.DialogResult != DialogResult.OK)
                {
                    // Enter also clears answerer.Messages, so messages seen before the login are
                    // lost.
                    Enter(form, answerer, "textBox_password", password, "crystalButton_ok");
                }
            };
            return answerer;
        }

        /// <summary>Sets a text box of a window.</summary>
        private static void Set(Form form, string textBox, string text)
        {
            ((TextBox)MainWindow.Get(form, textBox)).Text = text;
        }

        /// <summary>Types a text, clicks a button and returns the messages shown meanwhile.</summary>
        private static List<string> Enter(Form form, DialogAnswerer answerer, string textBox, string text, string button)
        {
            Set(form, textBox, text);
            // Clearing first makes the result hold only this click's messages.
            answerer.Messages.Clear();
            ((Button)MainWindow.Get(form, button)).PerformClick();
            // A modal box blocks PerformClick until the answerer closes it, and DoEvents then
            // handles what the click queued.
            Application.DoEvents();
            // A copy is returned because the next Enter clears the answerer's list.
            return new List<string>(answerer.Messages);
        }

        private static byte[] Slice(byte[] bytes, int offset, int length)
        {
            byte[] slice = new byte[length];
            // Array.Copy throws if offset plus length runs past the array's end.
            Array.Copy(bytes, offset, slice, 0, length);
            return slice;
        }

        private static string Local(string path)
        {
            // Only backslashes are replaced, and other characters are kept.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
