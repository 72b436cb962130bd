/*
 * Modal form for editing or viewing one maintenance rule, acting as a thin shell over
 * RegraDeManutencaoViewModel, which holds the state, the lists and the save logic. On Load it
 * fills the ciclo combo's list, then binds each control to a view-model property, then hides
 * saving when the view model reports consulta mode. The lookups fetch their lists from the view
 * model only when they raise DataSourceNeeded, and the save button hands off to the view model.
 */
using DataTransfer.DTO;
using GRBase.generico;
using Presentation.Infra.Lookup;
using System;
using System.ComponentModel;
using BriviRix.ViewModels;

namespace BriviRix.Views
{
    public partial class RegraDeManutencaoView : GenericFormModal
    {
        private readonly RegraDeManutencaoViewModel viewModel;

        public RegraDeManutencaoView(RegraDeManutencaoDTO regraDeManutencao, bool isModoConsulta)
        {
            this.InitializeComponent();
            // Built after InitializeComponent so the controls exist before the view model receives
            // this form.
            this.viewModel = new RegraDeManutencaoViewModel(this, regraDeManutencao, isModoConsulta);
        }

        public override void AtribuiDataSources()
        {
            // Runs before the bindings are added, so the bound SelectedItem can match an entry
            // already in the list.
            this.cbTipoDeCiclo.DataSource = this.viewModel.TiposDeCiclos;
        }

        public override void AtribuiDataBindings()
        {
            this.ckIsAtiva.DataBindings.Add("Checked", this.viewModel, "IsAtiva");
            // DataSourceUpdateMode.Never keeps the lookup's caption one-way: typed text never
            // reaches the view model, while SelectedId below pushes the chosen id back.
            this.lookupItemDeImobilizado.TextBox.DataBindings.Add("Text", this.viewModel, "DescricaoDoItemDeImobilizado", true, System.Windows.Forms.DataSourceUpdateMode.Never);
            this.lookupItemDeImobilizado.DataBindings.Add("SelectedId", this.viewModel, "IdItemDeImobilizado", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.lbUltimaLeituraDeHorimetroOdometro.DataBindings.Add("Text", this.viewModel, "UltimaLeituraDeHorimetroOdometro", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "#,##0.00");
            this.lookupTipoDeManutencao.TextBox.DataBindings.Add("Text", this.viewModel, "DescricaoDoTipoDeManutencao", true, System.Windows.Forms.DataSourceUpdateMode.Never);
            this.lookupTipoDeManutencao.DataBindings.Add("SelectedId", this.viewModel, "IdTipoDeManutencao", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.cbTipoDeCiclo.DataBindings.Add("SelectedItem", this.viewModel, "TipoDeCiclo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.tbCiclo.DataBindings.Add("Text", this.viewModel, "Ciclo", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "#,##0");
            // OnValidation writes to the view model only when focus leaves the box; the format
            // shows 1234.5 with two decimals and a group separator.
            this.tbHorasPrimeiraOcorrencia.DataBindings.Add("Text", this.viewModel, "HorasPrimeiraOcorrencia", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "#,##0.00");
            this.tbKmPrimeiraOcorrencia.DataBindings.Add("Text", this.viewModel, "KmPrimeiraOcorrencia", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "#,##0.00");
            this.tbDataPrimeiraOcorrencia.TextBox.DataBindings.Add("Text", this.viewModel, "DataPrimeiraOcorrencia", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "dd/MM/yyyy");
            this.lbUnidade.DataBindings.Add("Text", this.viewModel, "Unidade");
            this.tbObservacoes.DataBindings.Add("Text", this.viewModel, "Observacoes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // Visibility is driven by the view model, so it decides which first-occurrence fields
            // are shown.
            this.tbHorasPrimeiraOcorrencia.DataBindings.Add("Visible", this.viewModel, "IsHorasPrimeiraOcorrenciaVisivel");
            this.tbKmPrimeiraOcorrencia.DataBindings.Add("Visible", this.viewModel, "IsKmPrimeiraOcorrenciaVisivel");
            this.tbDataPrimeiraOcorrencia.DataBindings.Add("Visible", this.viewModel, "IsDataPrimeiraOcorrenciaVisivel");
        }

        public override void AplicaModoConsulta()
        {
            this.btSalvar.Visible = false;           
            // btCancelar keeps DialogResult.Cancel and stays the form's CancelButton, so "Fechar"
            // still closes the dialog.
            this.btCancelar.Text = "Fechar";
        }

        private void view_Load(object sender, EventArgs e)
        {
            this.AtribuiDataSources();
            this.AtribuiDataBindings();

            if (this.viewModel.IsModoConsulta)
            {
                this.AplicaModoConsulta();
            }
        }

        private void lookupItemDeImobilizado_DataSourceNeeded(EventArgs e)
        {
            this.lookupItemDeImobilizado.DataSource = this.viewModel.ItensDeImobilizado;
        }

        private void lookupTipoDeManutencao_DataSourceNeeded(EventArgs e)
        {
            this.lookupTipoDeManutencao.DataSource = this.viewModel.TiposDeManutencao;
        }

        private void cbTipoDeCiclo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assigning DataSource in AtribuiDataSources already raises this event before any
            // binding exists, when the indexer would find no "SelectedItem" binding.
            if (cbTipoDeCiclo.DataBindings.Count > 0) 
                cbTipoDeCiclo.DataBindings["SelectedItem"].WriteValue();
        }

        private void numericTextBox_Validating(object sender, CancelEventArgs e)
        {
            GRBase.components.NumericTextBox textBox = sender as GRBase.components.NumericTextBox;

            // Only tbCiclo uses this handler; subscribed in InitializeComponent, it runs before
            // the binding's own Validating handler added on Load, so an empty box writes 0 to
            // Ciclo.
            if (textBox.Text == null || textBox.Text.Trim().Length == 0)
            {
                textBox.Text = "0";
            }
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            // Also reached by Enter, since btSalvar is the form's AcceptButton.
            this.viewModel.Salva();
        }
    }
}
