// Stand-in for Prism.Commands's DelegateCommand and DelegateCommand<T>: ICommands over delegates, whose
// CanExecuteChanged can follow properties of the view model that owns them.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Prism.Commands
{
    public abstract class DelegateCommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged;

        bool ICommand.CanExecute(object parameter) => CanExecuteParameter(parameter);

        void ICommand.Execute(object parameter) => ExecuteParameter(parameter);

        protected abstract bool CanExecuteParameter(object parameter);

        protected abstract void ExecuteParameter(object parameter);

        /// <summary>
        /// Raises CanExecuteChanged whenever the property that <paramref name="propertyExpression"/>
        /// reads, such as () => UserName, changes on its owner.
        /// </summary>
        protected void ObservesPropertyChanges<T>(Expression<Func<T>> propertyExpression)
        {
            // Prism follows a chain such as () => Model.Name through each owner along it, and
            // throws when one property is observed twice. This stub watches only the last owner,
            // read once here, and allows repeats.
            if (!(propertyExpression.Body is MemberExpression member))
            {
                throw new ArgumentException("The expression must read a property, as in () => Property.", nameof(propertyExpression));
            }
            object owner = member.Expression is ConstantExpression constant
                ? constant.Value
                : member.Expression == null ? null : Expression.Lambda(member.Expression).Compile().DynamicInvoke();
            if (owner is INotifyPropertyChanged notifier)
            {
                string name = member.Member.Name;
                notifier.PropertyChanged += (sender, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                    {
                        CanExecuteChanged?.Invoke(this, EventArgs.Empty);
                    }
                };
            }
        }
    }

    public class DelegateCommand : DelegateCommandBase
    {
        private readonly Action _executeMethod;
        private readonly Func<bool> _canExecuteMethod;

        public DelegateCommand(Action executeMethod)
            : this(executeMethod, () => true)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute() => _executeMethod();

        public bool CanExecute() => _canExecuteMethod();

        public DelegateCommand ObservesProperty<T>(Expression<Func<T>> propertyExpression)
        {
            ObservesPropertyChanges(propertyExpression);
            return this;
        }

        protected override bool CanExecuteParameter(object parameter) => CanExecute();

        protected override void ExecuteParameter(object parameter) => Execute();
    }

    public class DelegateCommand<T> : DelegateCommandBase
    {
        private readonly Action<T> _executeMethod;
        private readonly Func<T, bool> _canExecuteMethod;

        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, parameter => true)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute(T parameter) => _executeMethod(parameter);

        public bool CanExecute(T parameter) => _canExecuteMethod(parameter);

        /// <summary>
        /// Prism casts the parameter straight to T, so the text "3" for int? throws there, and its
        /// constructor rejects a T that is neither a class nor nullable. This stub converts the
        /// value and accepts any T.
        /// </summary>
        protected override bool CanExecuteParameter(object parameter) => CanExecute(Convert(parameter));

        protected override void ExecuteParameter(object parameter) => Execute(Convert(parameter));

        /// <summary>
        /// A command parameter from a binding comes boxed, and may be of the underlying type of a
        /// nullable T (a DateTime for DateTime?) or need converting (the text "3" for int?).
        /// </summary>
        private static T Convert(object parameter)
        {
            if (parameter == null)
            {
                return default;
            }
            if (parameter is T value)
            {
                return value;
            }
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)System.Convert.ChangeType(parameter, type, CultureInfo.InvariantCulture);
        }
    }
}
