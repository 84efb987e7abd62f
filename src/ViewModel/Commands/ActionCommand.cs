/*
 * Wraps delegates as WPF ICommand objects: Execute runs the stored action if there is one, and
 * CanExecute asks the optional check, treating a missing check as always allowed. The non-generic
 * form hooks its change event to CommandManager.RequerySuggested so WPF re-queries it on input,
 * while the generic form casts the command parameter to ParamType before passing it to either
 * delegate.
 */
using System;
using System.Windows.Input;

namespace Boomerang.ViewModel.Commands
{
    public class ActionCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            // Forwarding to RequerySuggested lets WPF re-evaluate CanExecute on its own, so
            // nothing in this class raises the event.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public ActionCommand(Action executeAction)
        {
            ExecuteAction = executeAction;
        }

        public ActionCommand(Func<bool> canExecuteCheck, Action executeAction)
        {
            CheckCanExecute = canExecuteCheck;
            ExecuteAction = executeAction;
        }

        public Action ExecuteAction { get; set; }

        public Func<bool> CheckCanExecute { get; set; }

        public bool CanExecute(object parameter)
        {
            return (CheckCanExecute == null) || CheckCanExecute();
        }

        public void Execute(object parameter)
        {
            if (ExecuteAction != null)
            {
                ExecuteAction();
            }
        }
    }

    public class ActionCommand<ParamType> : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public ActionCommand(Action<ParamType> executeAction)
        {
            ExecuteAction = executeAction;
        }

        public ActionCommand(Func<ParamType, bool> canExecuteCheck, Action<ParamType> executeAction)
        {
            CheckCanExecute = canExecuteCheck;
            ExecuteAction = executeAction;
        }

        public Action<ParamType> ExecuteAction { get; set; }

        public Func<ParamType, bool> CheckCanExecute { get; set; }

        public bool CanExecute(object parameter)
        {
            // The cast throws InvalidCastException if the bound parameter has another type, and a
            // null parameter fails when ParamType is a value type.
            return (CheckCanExecute == null) || CheckCanExecute((ParamType)parameter);
        }

        public void Execute(object parameter)
        {
            if (ExecuteAction != null)
            {
                ExecuteAction((ParamType)parameter);
            }
        }
    }
}
