using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;
using Xunit.Abstractions;

namespace NovaGigabitController.Tests
{
    public class DevTmp11
    {
        private readonly ITestOutputHelper _out;
        public DevTmp11(ITestOutputHelper o) { _out = o; }

        [Fact]
        public void ClickAll()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Click("ToolStripMenuItem_enterDemo");
                Assert.True(MainWindow.WaitFor(() => main.Form.AllCommPortLedDisplayDic.Count > 0));
                typeof(FormMain).GetField("_userLoginInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main.Form)
                    .GetType().GetProperty("UserLoginType").SetValue(typeof(FormMain).GetField("_userLoginInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main.Form), UserLoginType.Advanced);
                string[] items = Environment.GetEnvironmentVariable("ITEMS").Split(',');
                foreach (string name in items)
                {
                    List<string> seen = new List<string>();
                    using (DialogAnswerer answerer = new DialogAnswerer())
                    {
                        answerer.OnDialog = f => { seen.Add(f.GetType().Name + " [" + Dump(f) + "]"); f.DialogResult = f.GetType().Name == "FrmSysConfigMode" ? DialogResult.No : DialogResult.OK; };
                        try
                        {
                            if (name.StartsWith("key:"))
                            {
                                foreach (char k in name.Substring(4)) MainWindow.Call(main.Form, "FormMain_KeyPress", main.Form, new KeyPressEventArgs(k));
                            }
                            else main.Click(name);
                            Application.DoEvents();
                        }
                        catch (Exception ex) { Console.WriteLine(name + " EXC " + ex); }
                        Console.WriteLine(name + ": msgs=" + string.Join("|", answerer.Messages) + " dialogs=" + string.Join("|", seen));
                    }
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f != main.Form && f.Visible) Console.WriteLine("   open " + f.GetType().Name + " [" + Dump(f) + "]");
                    }
                }
            }
        }

        static string Dump(Form f)
        {
            var l = f.Controls.OfType<HeldItemList>().FirstOrDefault();
            return l == null ? f.Text : f.Text + ": " + string.Join(" ; ", l.Items.Cast<string>());
        }
    }
}
