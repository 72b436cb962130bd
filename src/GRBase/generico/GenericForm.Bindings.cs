using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        private readonly HashSet<INotifyPropertyChanged> fontesNotificadas = new HashSet<INotifyPropertyChanged>();

        /// <summary>O binding cujo controle está gravando o que o usuário digitou: não se relê nele o valor que ele mesmo grava.</summary>
        private Binding bindingGravando;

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

                if (binding.FormattingEnabled)
                {
                    binding.Parse += (sender, args) => bindingGravando = (Binding)sender;
                    binding.BindingComplete += (sender, args) =>
                    {
                        if (args.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
                        {
                            bindingGravando = null;
                        }
                    };
                }
            }
        }

        private void fonte_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (var binding in bindings(this))
            {
                if (binding != bindingGravando && binding.DataSource == sender && (string.IsNullOrEmpty(e.PropertyName) || binding.BindingMemberInfo.BindingField == e.PropertyName))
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
