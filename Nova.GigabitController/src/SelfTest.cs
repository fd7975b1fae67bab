// Plain stand-in for the self-test window: keeps and shows the proxy and port it is handed, and
// offers the device types of its view model SelfTest_VM (it runs no test).
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;

namespace Nova.GigabitController
{
    /// <summary>
    /// 自检窗口（替身）
    /// </summary>
    public class SelfTest : ModuleStandInForm
    {
        private readonly SelfTest_VM _viewModel = new SelfTest_VM();

        public SelfTest(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base("Self test")
        {
            ServerProxy = serverProxy;
            Hold(selectedPortName, "Port");
            ComboBox deviceTypeBox = new ComboBox();
            deviceTypeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            deviceTypeBox.Dock = DockStyle.Top;
            deviceTypeBox.DisplayMember = "Name";
            deviceTypeBox.ValueMember = "Value";
            deviceTypeBox.DataSource = SelfTest_VM.GetDeviceTypesBs();
            deviceTypeBox.DataBindings.Add("SelectedValue", _viewModel, "SelectedDeviceType", false,
                DataSourceUpdateMode.OnPropertyChanged);
            Controls.Add(deviceTypeBox);
            _viewModel.PropertyChanged += (sender, e) => ShowScanBdOperateEnable();
            ShowScanBdOperateEnable();
        }

        public ILCTServerBaseProxy ServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }

        private void ShowScanBdOperateEnable()
        {
            Hold(_viewModel.ScanBdOperateEnable ? "enabled" : "disabled", "Receiving-card operations");
        }
    }
}
