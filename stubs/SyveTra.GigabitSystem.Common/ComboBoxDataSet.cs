// Replacement for an entry of a drop-down list: the text shown and the device type it stands for.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 下拉框数据项
    /// </summary>
    public class ComboBoxDataSet
    {
        public ComboBoxDataSet(string name, DeviceTypes value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public DeviceTypes Value { get; private set; }
    }
}
