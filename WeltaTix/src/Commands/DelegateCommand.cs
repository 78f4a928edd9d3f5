// WeltaTix.Commands.DelegateCommand (073's view models name it; no part holds it): an ICommand that runs the
// given delegates; a null canExecute means the command can always run.
using System;
using System.Windows.Input;

namespace WeltaTix.Commands
{
    public class DelegateCommand : ICommand
    {
        readonly Action execute; readonly Func<bool> canExecute;
        public DelegateCommand(Action execute, Func<bool> canExecute = null) { this.execute = execute; this.canExecute = canExecute; }
        public event EventHandler CanExecuteChanged { add { CommandManager.RequerySuggested += value; } remove { CommandManager.RequerySuggested -= value; } }
        public bool CanExecute(object parameter) => canExecute == null || canExecute();
        public void Execute(object parameter) => execute();
        public void RaiseCanExecuteChanged() => CommandManager.InvalidateRequerySuggested();
    }

    public class DelegateCommand<T> : ICommand
    {
        readonly Action<T> execute; readonly Func<T, bool> canExecute;
        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null) { this.execute = execute; this.canExecute = canExecute; }
        public event EventHandler CanExecuteChanged { add { CommandManager.RequerySuggested += value; } remove { CommandManager.RequerySuggested -= value; } }
        public bool CanExecute(object parameter) => canExecute == null || canExecute((T)parameter);
        public void Execute(object parameter) => execute((T)parameter);
    }
}
