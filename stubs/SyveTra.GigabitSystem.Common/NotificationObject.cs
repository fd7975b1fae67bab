// Replacement for the view-model base class: raises PropertyChanged for a property name.
using System.ComponentModel;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 属性变更通知基类
    /// </summary>
    public class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
