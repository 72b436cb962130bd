/*
 * Displays the Nuntec integration tree and events grid from its view model, passing clicks, F5 and
 * tree selection to it. The view model receives this control as IIntegracaoNuntecUserControl and
 * calls back to open PDFs, show event details in the browser and run the parameters dialog.
 * Construction order matters: the view model precedes InitializeComponent, and column preferences
 * follow it because gridEventos is created there; item sources are assigned on Loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BriviRix.UserControls
{
    using DataTransfer.DTO;
    using BriviRix.Interfaces;
    using BriviRix.Views;
    using Presentation.Infra.Tree;
    using System.Windows.Interop;
    using PdfUtility;
    using GRBase;

    /// <summary>
    /// Interaction logic for IntegracaoNuntecUserControl.xaml
    /// </summary>
    public partial class IntegracaoNuntecUserControl : UserControl, IIntegracaoNuntecUserControl
    {
        /// <summary>
        /// Window handle of the hosting form, owner for dialogs.
        /// </summary>
        private readonly IntPtr parentOwner;
        private readonly ViewModels.IntegracaoNuntecViewModel viewModel;

        private readonly ViewServices viewServices = new ViewServices();

        public IntegracaoNuntecUserControl(IntPtr parentOwner)
        {
            this.parentOwner = parentOwner;
            viewModel = new ViewModels.IntegracaoNuntecViewModel(this);
            InitializeComponent();
            this.DataContext = this.viewModel;
            Facilities.classes.PreferenciasDeColunasCache.AplicaPreferencias(this.GetType().Name, gridEventos);
        }

        /// <summary>
        /// Errors from the PDF viewer go to an error message via ViewServices; the return value is
        /// always null.
        /// </summary>
        public object ApresentaPdf(string fileName)
        {
            try
            {
                PdfViewer.View(fileName);
            }
            catch (Exception error)
            {
                viewServices.ShowError(error);
            }
            return null;
        }

        public void ExibeDadosDoEvento(string dadosDoEvento)
        {
            if (dadosDoEvento == null)
            {
                this.browser.Navigate("about:blank");
            }
            else
            {
                this.browser.NavigateToString(dadosDoEvento);
            }
        }

        public bool EditaParametros(ParametrosDeIntegracaoNuntecDTO parametros)
        {
            ParametrosDeIntegracaoNuntecView view = new ParametrosDeIntegracaoNuntecView(parametros);
            // The owner is set by handle through WindowInteropHelper because the host is a
            // WinForms form, not a WPF Window.
            new WindowInteropHelper(view).Owner = this.parentOwner;
            // GetValueOrDefault turns a null dialog result into false.
            return view.ShowDialog().GetValueOrDefault();
        }

        private void view_Loaded(object sender, RoutedEventArgs e)
        {
            this.treeView.ItemsSource = this.viewModel.Nodes;
            this.gridEventos.ItemsSource = this.viewModel.Eventos;
        }

        private void view_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown tunnels, so F5 reaches here even when a child has focus; it is not
            // marked handled.
            if (e.Key == Key.F5)
            {
                this.viewModel.AtualizaArvore();
            }
        }

        private void gridSplitter_MouseEnter(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.SizeWE;
        }

        private void gridSplitter_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
        }

        private void treeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The cast yields null when nothing or a non-TreeItem is selected.
            this.viewModel.NodeSelecionado = this.treeView.SelectedItem as TreeItem;
        }

        private void btAtualizarArvore_OnClick(object sender, RoutedEventArgs e)
        {
            this.viewModel.AtualizaArvore();
        }

        private void btSincronizar_OnClick(object sender, RoutedEventArgs e)
        {
            this.viewModel.Sincroniza();
        }

        private void btAlterarParametros_OnClick(object sender, RoutedEventArgs e)
        {
            this.viewModel.AlteraParametros();
        }

    }
}
