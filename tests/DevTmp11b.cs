using System;
using System.Data;
using System.Windows.Forms;
using Xunit;
namespace NovaGigabitController.Tests
{
    public class DevTmp11b
    {
        [Fact]
        public void Prod()
        {
            string f = Application.StartupPath + @"\Resource\CopyRight.xml";
            Console.WriteLine("exists " + System.IO.File.Exists(f));
            DataSet ds = new DataSet(); ds.ReadXml(f);
            Console.WriteLine((string)ds.Tables["CopyRightInfo"].Rows[0].ItemArray[0]);
            Console.WriteLine(Application.ProductVersion);
            Console.WriteLine(new Version(Application.ProductVersion));
            Console.WriteLine(MainWindow.Get(typeof(Nova.GigabitController.FormMain).Assembly.GetType("Nova.GigabitController.Properties.Resources"), "BUILD_VERSION"));
        }
    }
}
