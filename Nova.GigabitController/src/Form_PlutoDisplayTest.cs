/*
 * Hosts one LEDDispTest control that fills a fixed dialog. NetProxy reads and writes the control's
 * server link directly. Loading the form makes the control load its settings, and closing it saves
 * them and then calls Destroy on the control.
 */
using System;
using System.Windows.Forms;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    public partial class Form_PlutoDisplayTest : Form
    {
        public LCTServerNetProxy NetProxy
        {
            get
            {
                return this.ledDispTest.LCTNetServer;
            }
            set
            {
                this.ledDispTest.LCTNetServer = value;
            }
        }

        public Form_PlutoDisplayTest()
        {
            InitializeComponent();
        }

        private void Form_PlutoDisplayTest_Load(object sender, EventArgs e)
        {
            this.ledDispTest.LoadConfigInfo();
        }

        private void Form_PlutoDisplayTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ledDispTest.SaveConfigInfo();
            this.ledDispTest.Destroy();
        }
    }
}
