/*
 * An ICommand that always reports itself executable and, when executed, activates the main window;
 * the constructor ignores both of its arguments.
 */
using System;
using System.Windows.Input;

namespace App2
{
    public sealed class ActivateCommand : ICommand
    {
        /// <summary>
        /// Holds the CanExecuteChanged subscribers; nothing in this class invokes it.
        /// </summary>
        private EventHandler mEmptyHandler;

        public event EventHandler CanExecuteChanged
        {
            // Handlers are combined in a compare-and-swap loop. If another thread changed
            // mEmptyHandler between the read and the exchange, CompareExchange returns the newer
            // value and the loop retries with it, so no subscription is lost.
            add
            {
                EventHandler eventHandler = mEmptyHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref mEmptyHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = mEmptyHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref mEmptyHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// Both arguments are discarded; the behavior comes only from CanExecute and Execute below.
        /// </summary>
        public ActivateCommand(System.Predicate<object> inCanExecute, Action<object> inExecute)
        {
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // The bool returned by Activate is ignored.
            bool value = MainWindow4.GetInstance().Activate();
        }
    }
}
