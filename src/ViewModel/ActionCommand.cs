using System;
using System.Windows.Input;

namespace DORBEZO.ViewModel
{
    /// <summary>
    /// A command that runs the action it is given; it can always run.
    /// </summary>
    public class ActionCommand : ICommand
    {
        private readonly Action action;

        public ActionCommand(Action action)
        {
            this.action = action;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            action();
        }
    }
}
