using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Fentetia.Pcee.Common
{
    /// <summary>
    /// Base class of the view models: raises property changes named by an expression.
    /// </summary>
    public abstract class ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the property that the expression reads, as in RaiseChanged(() => Name).
        /// </summary>
        /// <param name="property">An expression that reads the property.</param>
        protected void RaiseChanged<T>(Expression<Func<T>> property)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(((MemberExpression) property.Body).Member.Name));
            }
        }
    }
}
