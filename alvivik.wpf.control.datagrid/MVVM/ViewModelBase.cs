/*
 * Base class for view models: RaisePropertyChanged fires PropertyChanged with the given name and
 * does nothing when no handler is attached.
 */
using System.ComponentModel;

namespace alvivik.wpf.control.datagrid.MVVM
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
