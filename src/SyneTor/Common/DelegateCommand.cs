/*
 * ICommand implementation that forwards Execute to a supplied action and CanExecute to an optional
 * predicate. Bound controls learn that the predicate's result changed only when the owner calls
 * RaiseCanExecuteChanged; nothing here raises it automatically.
 */
using System;
using System.Windows.Input;

namespace SyneTor.Common
{
    public class DelegateCommand : ICommand
    {
        Func<object, bool> canExecute;
        Action<object> executeAction;

        /// <summary>
        /// Without a predicate, CanExecute always returns true.
        /// </summary>
        public DelegateCommand(Action<object> executeAction) : this(executeAction, null)
        {
        }

        public DelegateCommand(Action<object> executeAction, Func<object, bool> canExecute)
        {
            // Rejecting a null action here stops Execute from failing later with a less clear
            // error.
            if (executeAction == null)
            {
                throw new ArgumentNullException("executeAction");
            }

            this.executeAction = executeAction;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            bool result = true;
            var canExecuteHandler = this.canExecute;
            if (canExecuteHandler != null)
            {
                result = canExecuteHandler(parameter);
            }

            return result;
        }

        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged()
        {
            // The event is copied to a local so that a handler removed between the null check and
            // the call cannot cause a null invocation.
            EventHandler handler = this.CanExecuteChanged;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }
        /// <summary>
        /// Execute does not consult CanExecute, so a direct call bypasses the predicate.
        /// </summary>
        public void Execute(object parameter)
        {
            this.executeAction(parameter);
        }
    }
}
