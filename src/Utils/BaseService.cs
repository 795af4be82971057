/*
 * Gives services change notification without a view-model base class: derived classes call
 * OnPropertyChanged, which fills in the caller's member name when none is passed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CountdownAnniversary.Utils
{
    //没继承viewModel
    public abstract class BaseService : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // An empty property name signals that every property changed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
