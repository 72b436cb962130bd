using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        private readonly HashSet<INotifyPropertyChanged> fontesNotificadas = new HashSet<INotifyPropertyChanged>();

        /// <summary>
        /// Depois do Load (onde as telas criam seus DataBindings), passa a reler nos controles cada propriedade que o
        /// view model notifica: o Mono não escuta o PropertyChanged das fontes dos DataBindings.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            foreach (var binding in bindings(this))
            {
                if (binding.DataSource is INotifyPropertyChanged fonte && fontesNotificadas.Add(fonte))
                {
                    fonte.PropertyChanged += fonte_PropertyChanged;
                }
            }
        }

        private void fonte_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (var binding in bindings(this))
            {
                if (binding.DataSource == sender && (string.IsNullOrEmpty(e.PropertyName) || binding.BindingMemberInfo.BindingField == e.PropertyName))
                {
                    binding.ReadValue();
                }
            }
        }

        private static IEnumerable<Binding> bindings(Control controle)
        {
            foreach (Binding binding in controle.DataBindings)
            {
                yield return binding;
            }

            foreach (Control filho in controle.Controls)
            {
                foreach (var binding in bindings(filho))
                {
                    yield return binding;
                }
            }
        }
    }
}
