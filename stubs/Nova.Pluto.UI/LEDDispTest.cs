// Plain stand-in for the display test control hosted by Form_PlutoDisplayTest: keeps and shows the
// proxy it is handed. It runs no test and has no test settings to load or save.
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace Nova.Pluto.UI
{
    /// <summary>
    /// 显示屏测试控件（替身）
    /// </summary>
    public class LEDDispTest : UserControl
    {
        private readonly HeldItemList _heldList = new HeldItemList();

        public LEDDispTest()
        {
            _heldList.Dock = DockStyle.Fill;
            Controls.Add(_heldList);
        }

        public LCTServerNetProxy LCTNetServer
        {
            get { return _heldList.Held<LCTServerNetProxy>("Server proxy"); }
            set { _heldList.Hold("Server proxy", value); }
        }

        public object ICtrler
        {
            get { return _heldList.Held<object>("Controller"); }
            set { _heldList.Hold("Controller", value); }
        }

        public void LoadConfigInfo()
        {
        }

        public void SaveConfigInfo()
        {
        }

        public void Destroy()
        {
        }
    }
}
