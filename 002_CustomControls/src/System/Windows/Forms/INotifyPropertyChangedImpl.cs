/*
 * Implements property-change notification: RaiseAndSetIfChanged stores a new value and raises
 * PropertyChanged, named after the calling member, only when the default equality comparer finds a
 * difference.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace System.Windows.Forms
{
    public class INotifyPropertyChangedImpl : ComponentModel.INotifyPropertyChanged
    {
        public event ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        internal void RaiseAndSetIfChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
        {
            // Equal values, including two nulls, leave the field untouched and raise nothing.
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                RaisePropertyChanged(propertyName);
            }
        }

        internal void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
