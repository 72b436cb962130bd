/*
 * Base for view models: it keeps validation messages per property in errors, exposes them through
 * INotifyDataErrorInfo and raises PropertyChanged through notify. Subclasses record messages with
 * AddError and then call RaiseErrorsChanged so that bindings query GetErrors again. RemoveErrors
 * drops the messages of a property and raises the event itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GRBase.viewModel
{
    public class VmBase : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        protected readonly Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// True while any property holds at least one message; an entry with an empty list does not
        /// count.
        /// </summary>
        public bool HasErrors => errors.Values.Any(e => e.Any());

        public IEnumerable GetErrors(string propertyName)
        {
            // A null name asks for entity-level errors; it yields an empty sequence, as an unknown
            // name does, and never null.
            return propertyName != null && errors.TryGetValue(propertyName, out var mensagens) ? mensagens : Enumerable.Empty<string>();
        }

        protected void notify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A duplicate message is ignored, and ErrorsChanged is not raised here.
        /// </summary>
        protected void AddError(string propertyName, string mensagem)
        {
            if (!errors.TryGetValue(propertyName, out var mensagens))
            {
                mensagens = new List<string>();
                errors[propertyName] = mensagens;
            }

            if (!mensagens.Contains(mensagem))
            {
                mensagens.Add(mensagem);
            }
        }

        protected void RemoveErrors(string propertyName)
        {
            if (errors.Remove(propertyName))
            {
                RaiseErrorsChanged(propertyName);
            }
        }

        protected void RaiseErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }
}
