// Plain stand-in for the EDID writing window: keeps and shows what the main window hands it, and
// the serial ports of the proxy's equipment.
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// EDID写入窗口（替身）
    /// </summary>
    public class Form_WriteEDID : ModuleStandInForm
    {
        public Form_WriteEDID()
            : base("Write EDID")
        {
        }

        public static string DefaultEDIDFilePath { get; set; }

        public ILCTServerBaseProxy LCTServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }

        public bool IsDemoMode { get { return Held<bool>(); } set { Hold(value); } }

        /// <summary>
        /// 更新串口列表
        /// </summary>
        public void UpdateSerialPortComBox()
        {
            Hold(DefaultEDIDFilePath, "EDID file");
            lock (LCTServerProxy.EquimentObject)
            {
                Hold(string.Join(", ", LCTServerProxy.EquipmentTable.Keys), "Serial ports");
            }
        }
    }
}
