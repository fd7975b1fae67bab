// Plain stand-in for the module/cabinet library window: keeps and shows the library it is handed.
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.UI;

namespace Nova.Control.ModuleCabinetControl
{
    /// <summary>
    /// 灯箱库管理窗口（替身）
    /// </summary>
    public class Form_ModuleCabinet : ModuleStandInForm
    {
        public Form_ModuleCabinet()
            : base("Module and cabinet library")
        {
        }

        public ModuleCabinetDataBase ModuleCabinetDataBse
        {
            get { return Held<ModuleCabinetDataBase>(); }
            set { Hold(value); }
        }
    }
}
