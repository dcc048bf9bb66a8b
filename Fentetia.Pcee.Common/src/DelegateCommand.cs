using System;
using System.Windows.Input;

namespace Fentetia.Pcee.Common
{
    /// <summary>
    /// A command that passes its parameter to a delegate.
    /// </summary>
    /// <typeparam name="T">The type of the command parameter.</typeparam>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;

        /// <summary>
        /// Initializes a new instance of the DelegateCommand.
        /// </summary>
        /// <param name="execute">The action run with the command parameter.</param>
        public DelegateCommand(Action<T> execute)
        {
            this.execute = execute;
        }

        /// <summary>
        /// The command can always execute, so this never occurs.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            execute((T) parameter);
        }
    }
}
