using System;
using System.Windows.Input;


namespace PurchaseOrder
{
    /// <summary>
    /// Runs the given action with the command parameter. It can always execute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private Action<object> execute;

        public DelegateCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        // The command never changes whether it can execute.
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }
}
