/*
 * Base for view models that raises PropertyChanged with the caller's member name, keeps the
 * constructing thread's synchronization context (or a NullSynchronizationContext when there is
 * none), and lets subclasses act before navigation away.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;

namespace MVVM
{
    public class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ViewModel()
        {
            SynchronizationContext = SynchronizationContext.Current ??
                                     new NullSynchronizationContext();
        }

        public SynchronizationContext SynchronizationContext { get; }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Overrides may delay or skip calling nextViewModel; the default proceeds at once.
        /// </summary>
        public virtual void OnLeaving(Action nextViewModel)
        {
            nextViewModel();
        }
    }
}
