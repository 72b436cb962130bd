/*
 * Code-behind of a modal window that edits a ParametrosDeIntegracaoNuntecDTO, built like the
 * CTASmart window: the view model gets the window as its provider of account and cost-center
 * pickers, and saving closes it only when Salva succeeds. The password box is the exception to
 * data binding, so its value is copied in by the constructor and copied back on every change.
 */
using System.Windows;
using DataTransfer.DTO;
using GRBase.selecao.Views;
using BriviRix.Interfaces;
using BriviRix.ViewModels;

namespace BriviRix.Views
{
    public partial class ParametrosDeIntegracaoNuntecView : Window, IParametrosDeIntegracaoNuntecView
    {
        private readonly ParametrosDeIntegracaoNuntecViewModel viewModel;

        public ParametrosDeIntegracaoNuntecView(ParametrosDeIntegracaoNuntecDTO parametros)
        {
            InitializeComponent();
            DataContext = this.viewModel = new ParametrosDeIntegracaoNuntecViewModel(this, parametros);
            MaterialDesignThemes.Wpf.ElevationAssist.SetElevation(this, MaterialDesignThemes.Wpf.Elevation.Dp0);
            // PasswordBox.Password is not a bindable property, so it is seeded by hand; a null
            // Senha becomes an empty string.
            tbSenha.Password = viewModel.Senha ?? string.Empty;
        }

        public ContaContabilDTO SelecionaContaContabil(bool isMostrarContasInativas)
        {
            // Any result other than OK returns null, meaning no account was chosen.
            using var janela = new SelecaoDeContaContabilView(isMostrarContasInativas);

            janela.ShowDialog();

            if (janela.DialogResult != System.Windows.Forms.DialogResult.OK)
                return null;

            return janela.ContaSelecionada;
        }

        public CentroDeCustoDTO SelecionaCentroDeCustos()
        {
            // Same contract as the account picker: null unless the dialog ended with OK.
            using var janela = new SelecaoDeCentroDeCustoView();

            janela.ShowDialog();

            if (janela.DialogResult != System.Windows.Forms.DialogResult.OK)
                return null;

            return janela.CentroDeCustoSelecionado;
        }

        #region Eventos de Tela

        private void textBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            var textBox = (System.Windows.Controls.TextBox)sender;
            // SelectAll waits on the dispatcher so it runs after focus handling, keeping the text
            // selected when focus came from a click.
            textBox.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                textBox.SelectAll();
            }));
        }

        private void btSelecionarContaContabil_OnClick(object sender, RoutedEventArgs e)
        {
            viewModel.SelecionaContaContabilConsumo();
        }

        private void btSelecionarCentroDeCustos_OnClick(object sender, RoutedEventArgs e)
        {
            viewModel.SelecionaCentroDeCustosConsumo();
        }

        private void tbSenha_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            // Copied by hand on each change because no binding carries the password, so Salva sees
            // the latest value.
            viewModel.Senha = tbSenha.Password;
        }

        private void btSalvar_OnClick(object sender, RoutedEventArgs e)
        {
            // Focusing the default button when Enter invoked it makes a lost-focus binding commit
            // the text being edited before Salva runs.
            if (btSalvar.IsDefault && !btSalvar.IsFocused)
                btSalvar.Focus();

            // DialogResult true closes the window; a failed Salva leaves it open.
            if (viewModel.Salva())
                DialogResult = true;
        }

        #endregion
    }
}
