/*
 * A modal form for entering or viewing a fuel-supply record, which hands all data and actions to
 * an AbastecimentoDeCombustivelViewModel built from the DTO passed in. The constructor builds the
 * controls and then the view model. On Load the form gives the lookups their item lists, binds
 * every field and visibility flag to view-model properties, and in read-only mode hides Save.
 * After that, button clicks and the clear icons call view-model methods, and the bindings carry
 * the results back to the screen.
 */
using Domain.entity;
using Infra.Type;
using GRBase.components;
using GRBase.generico;
using BriviRix.ViewModels;
using Presentation.Infra.Lookup;
using DataTransfer.DTO;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriviRix.Views {
    public partial class AbastecimentoDeCombustivelView : GenericFormModal {
        private readonly AbastecimentoDeCombustivelViewModel viewModel;

        /// <summary>
        /// isModoConsulta is passed on to the view model; the form later reads it back through
        /// viewModel.IsModoConsulta in view_Load.
        /// </summary>
        public AbastecimentoDeCombustivelView(AbastecimentoDeCombustivelDTO abastecimento, bool isModoConsulta) {
            InitializeComponent();

            // The view model gets a reference to this form and is created after
            // InitializeComponent, so it exists before Load fires and the bindings are made.
            this.viewModel = new AbastecimentoDeCombustivelViewModel(this, abastecimento, isModoConsulta);
        }

        public override void AtribuiDataSources() {
            this.lookupAnoAgricola.DataSource = this.viewModel.AnosAgricolas;
            this.lookupLocalDeArmazenagem.DataSource = this.viewModel.LocaisDeArmazenagem;
            this.lookupItemDeEstoque.DataSource = this.viewModel.ItensDeEstoque;
            this.lookupItemDoImobilizado.DataSource = this.viewModel.ItensDeImobilizado;
            this.lookupOperacao.DataSource = this.viewModel.Operacoes;
            this.lookupOperador.DataSource = this.viewModel.Operadores;
            this.lookupFazenda.DataSource = this.viewModel.Fazendas;
        }

        public override void AtribuiDataBindings() {
            this.lbId.DataBindings.Add("Text", this.viewModel, "Id");
            // Bound on the inner TextBox of the DateTextBox, using the dd/MM/yyyy format.
            // OnPropertyChanged writes each edit straight to DataReferencia.
            tbDataReferencia.TextBox.DataBindings.Add("Text", this.viewModel, "DataReferencia", true, DataSourceUpdateMode.OnPropertyChanged, null, "dd/MM/yyyy");
            this.lookupAnoAgricola.DataBindings.Add("SelectedId", this.viewModel, "IdAnoAgricola", true, DataSourceUpdateMode.OnPropertyChanged);
            // Never makes the name text one-way: it shows the view model's name, but typing in the
            // box does not write back. The selection itself travels only through SelectedId.
            this.lookupAnoAgricola.TextBox.DataBindings.Add("Text", this.viewModel, "NomeDoAnoAgricola", true, DataSourceUpdateMode.Never);

            this.lookupLocalDeArmazenagem.DataBindings.Add("SelectedId", this.viewModel, "IdLocalDeArmazenagem", true, DataSourceUpdateMode.OnPropertyChanged);
            this.lookupLocalDeArmazenagem.TextBox.DataBindings.Add("Text", this.viewModel, "NomeDoLocalDeArmazenagem", true, DataSourceUpdateMode.Never);
            this.lookupItemDeEstoque.DataBindings.Add("SelectedId", this.viewModel, "IdItemDeEstoque", true, DataSourceUpdateMode.OnPropertyChanged);
            this.lookupItemDeEstoque.TextBox.DataBindings.Add("Text", this.viewModel, "NomeDoItemDeEstoque", true, DataSourceUpdateMode.Never);
            // The display format shows two decimals with group separators, so 1234.5 appears as
            // 1234.50 with the culture's thousands separator.
            this.tbQuantidade.DataBindings.Add("Text", this.viewModel, "Quantidade", true, DataSourceUpdateMode.OnPropertyChanged, null, "#,##0.00");
            this.lookupItemDoImobilizado.DataBindings.Add("SelectedId", this.viewModel, "IdItemDeImobilizado", true, DataSourceUpdateMode.OnPropertyChanged);
            this.lookupItemDoImobilizado.TextBox.DataBindings.Add("Text", this.viewModel, "DescricaoDoItemDeImobilizado", true, DataSourceUpdateMode.Never);
            tbHorimetroOdometro.DataBindings.Add("Text", this.viewModel, "HorimetroOdometro", true, DataSourceUpdateMode.OnPropertyChanged, null, "###,##0.00");
            this.lookupOperacao.DataBindings.Add("SelectedId", this.viewModel, "IdOperacao", true, DataSourceUpdateMode.OnPropertyChanged);
            this.lookupOperacao.TextBox.DataBindings.Add("Text", this.viewModel, "NomeDaOperacao", true, DataSourceUpdateMode.Never);
            this.lookupOperador.DataBindings.Add("SelectedId", this.viewModel, "IdOperador", true, DataSourceUpdateMode.OnPropertyChanged);
            this.lookupOperador.TextBox.DataBindings.Add("Text", this.viewModel, "NomeDoOperador", true, DataSourceUpdateMode.Never);
            this.lookupFazenda.DataBindings.Add("SelectedId", this.viewModel, "IdFazenda", true, DataSourceUpdateMode.OnPropertyChanged);
            this.lookupFazenda.TextBox.DataBindings.Add("Text", this.viewModel, "NomeDaFazenda", true, DataSourceUpdateMode.Never);
            // These two text boxes are disabled in the designer, so their values change only
            // through the view model's Seleciona methods, called from the "..." buttons.
            this.tbContaDebito.DataBindings.Add("Text", this.viewModel, "NomeDaContaDebito", true, DataSourceUpdateMode.OnPropertyChanged);
            this.tbCentroDeCusto.DataBindings.Add("Text", this.viewModel, "NomeDoCentroDeCusto", true, DataSourceUpdateMode.OnPropertyChanged);
            this.tbNomeDoProprietario.DataBindings.Add("Text", this.viewModel, "NomeDoProprietario", true, DataSourceUpdateMode.OnPropertyChanged);

            // The Id label, the cost-center row, the owner row and the debit-account selector
            // button take their Visible or Enabled state from view-model flags. Changes the view
            // model raises show or hide them without extra code here.
            this.lbId.DataBindings.Add("Visible", this.viewModel, "IsIdVisivel");
            this.lbCentroDeCusto.DataBindings.Add("Visible", this.viewModel, "IsCentroDeCustoVisivel");
            this.panelCentroDeCusto.DataBindings.Add("Visible", this.viewModel, "IsCentroDeCustoVisivel");
            this.lbProprietario.DataBindings.Add("Visible", this.viewModel, "IsProprietarioVisivel");
            this.tbNomeDoProprietario.DataBindings.Add("Visible", this.viewModel, "IsProprietarioVisivel");
            this.btSelecionarContaDebito.DataBindings.Add("Enabled", this.viewModel, "IsAlteracaoContaDebitoPermitida");
        }

        /// <summary>
        /// Sources are assigned before bindings, so each lookup already has its item list when its
        /// SelectedId binding first pushes a value.
        /// </summary>
        private void view_Load(object sender, EventArgs e) {
            this.AtribuiDataSources();
            this.AtribuiDataBindings();

            // In read-only mode only the close button stays. Because btCancelar has
            // DialogResult.Cancel, it closes the dialog under either label.
            if (this.viewModel.IsModoConsulta) {
                this.btSalvar.Visible = false;
                this.btCancelar.Text = "Fechar";
            }
        }

        private void btSalvar_Click(object sender, EventArgs e) {
            // The button stays disabled while Salva runs, so a second click cannot start another
            // save. It is enabled again once Salva returns.
            this.btSalvar.Enabled = false;

            this.viewModel.Salva();

            this.btSalvar.Enabled = true;
        }

        /// <summary>
        /// An emptied quantity box is set to "0", so the bound numeric property gets zero instead
        /// of an empty entry.
        /// </summary>
        private void tbQuantidade_Validating(object sender, CancelEventArgs e) {
            if (string.IsNullOrEmpty(this.tbQuantidade.Text)) {
                this.tbQuantidade.Text = "0";
            }
        }

        private void tbHorimetroOdometro_Validating(object sender, CancelEventArgs e) {
            if (string.IsNullOrEmpty(this.tbHorimetroOdometro.Text)) {
                this.tbHorimetroOdometro.Text = "0";
            }
        }

        /// <summary>
        /// The clear icons next to the operation, operator and farm lookups only ask the view model
        /// to unlink that field; the bindings then refresh the lookups.
        /// </summary>
        private void btDesvincularOperacao_Click(object sender, EventArgs e) {
            this.viewModel.DesvinculaOperacao();
        }

        private void btDesvincularOperador_Click(object sender, EventArgs e) {
            this.viewModel.DesvinculaOperador();
        }

        private void btDesvincularFazenda_Click(object sender, EventArgs e) {
            this.viewModel.DesvinculaFazenda();
        }

        private void btSelecionarContaDebito_Click(object sender, EventArgs e) {
            this.viewModel.SelecionaContaDebito();
        }

        private void btSelecionarCentroDeCusto_Click(object sender, EventArgs e) {
            this.viewModel.SelecionaCentroDeCusto();
        }
    }
}
