// Stand-in for Prism's Prism.Commands.DelegateCommand: a command that runs an action, with an
// optional CanExecute test re-queried when an observed property of its owner changes.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Prism.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        }

        public event EventHandler CanExecuteChanged;

        public void Execute() => _execute();

        public bool CanExecute() => _canExecute();

        void ICommand.Execute(object parameter) => Execute();

        bool ICommand.CanExecute(object parameter) => CanExecute();

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Raises CanExecuteChanged whenever the owner of the property in <paramref name="propertyExpression"/>
        /// raises PropertyChanged for it.
        /// </summary>
        public DelegateCommand ObservesProperty<T>(Expression<Func<T>> propertyExpression)
        {
            var member = (MemberExpression)propertyExpression.Body;
            var owner = Expression.Lambda<Func<object>>(Expression.Convert(member.Expression, typeof(object))).Compile()();
            ((INotifyPropertyChanged)owner).PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == member.Member.Name)
                {
                    RaiseCanExecuteChanged();
                }
            };
            return this;
        }
    }
}
