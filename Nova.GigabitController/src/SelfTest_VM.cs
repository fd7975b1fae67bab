/*
 * View model for a self-test screen: it holds the selected device type and the ScanBdOperateEnable
 * flag, raising a change notification for each, and builds the device-type list for a combo box.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    public class SelfTest_VM : NotificationObject
    {
        /// <summary>
        /// Starts as BlockSender, which matches ScanBdOperateEnable starting true.
        /// </summary>
        private DeviceTypes _selectedDeviceType = DeviceTypes.BlockSender;
        public DeviceTypes SelectedDeviceType
        {
            get { return _selectedDeviceType; }
            set
            {
                _selectedDeviceType = value;
                // Setting the type also sets ScanBdOperateEnable, which is true only for
                // BlockSender. That notification is raised before the one for the type.
                if (_selectedDeviceType != DeviceTypes.BlockSender)
                {
                    ScanBdOperateEnable = false;
                }
                else
                {
                    ScanBdOperateEnable = true;
                }
                NotifyPropertyChanged("SelectedDeviceType");
            }
        }

        private bool _scanBdOperateEnable = true;
        public bool ScanBdOperateEnable
        {
            get { return _scanBdOperateEnable; }
            set
            {
                _scanBdOperateEnable = value;
                NotifyPropertyChanged("ScanBdOperateEnable");
            }

        }
        /// <summary>
        /// 获取设备类型的BindingSource对象
        /// </summary>
        public static BindingSource GetDeviceTypesBs()
        {
            BindingSource bs = new BindingSource();
            foreach (DeviceTypes item in Enum.GetValues(typeof(DeviceTypes)))
            {
                // None is skipped. The other values are listed in the order Enum.GetValues returns
                // them.
                if (item != DeviceTypes.None)
                {
                    // Each entry pairs the enum name, as display text, with the value itself.
                    bs.Add(new ComboBoxDataSet(item.ToString(), item));
                }
            }
            return bs;
        }
    }
}
