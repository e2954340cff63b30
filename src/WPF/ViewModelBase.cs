using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace CallClient.WPF
{
    /// <summary>
    /// Base of the view models: properties kept by name, with change notification for the
    /// bindings. A property that was never set reads as default(T).
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        private static string NameOf<T>(Expression<Func<T>> property)
        {
            return ((MemberExpression)property.Body).Member.Name;
        }

        protected T GetValue<T>(Expression<Func<T>> property)
        {
            lock (values)
            {
                return values.TryGetValue(NameOf(property), out object value) ? (T)value : default(T);
            }
        }

        protected void SetValue<T>(Expression<Func<T>> property, T value)
        {
            string name = NameOf(property);
            lock (values)
            {
                values[name] = value;
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
