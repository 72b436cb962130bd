/*
 * Wires the agenda form's designer controls to an AgendaDeManutencoesViewModel and forwards every
 * user action to it. On Load the grid gets the view model's Itens as data, the filter chips and
 * search box are bound to view-model properties, and toolbar permissions are read once. Row
 * actions pass the grid's selected indexes to the view model, column headers ask it to sort, and
 * the filter chips, context menu and Filtrar dropdown select or drop filters by name. Typing in
 * the search box is debounced by the timer before TextoBusca is set.
 */
using GRBase.generico;
using BriviRix.Interfaces;
using BriviRix.ViewModels;
using Presentation.Infra.Context;
using System;
using System.Drawing;
using System.Windows.Forms;
using ExcelUtility;
using DataTransfer.DTO;
using Facilities.classes;

namespace BriviRix.Views
{
    public partial class AgendaDeManutencoesView : GenericFormChild, IAgendaDeManutencoesView
    {
        /// <summary>
        /// Built in the constructor with this form as its argument, after InitializeComponent, so
        /// every designer control exists before the view model receives the form.
        /// </summary>
        private readonly AgendaDeManutencoesViewModel viewModel;

        public AgendaDeManutencoesView(){
            this.InitializeComponent();
            this.viewModel = new AgendaDeManutencoesViewModel(this);
        }

        public override void AtribuiDataSources(){
            // Replaces the designer's bindingSource; the columns still find their values through
            // DataPropertyName because AutoGenerateColumns is false in the designer.
            this.grid.DataSource = this.viewModel.Itens;
        }

        public override void AtribuiDataBindings(){
            // Each chip's Text member is bound to a text property and the chip itself to an
            // IsFiltrar flag; the property names are plain strings, so a rename in the view model
            // must be repeated here.
            this.lbCategorias.Text.DataBindings.Add("Text", this.viewModel, "NomesDasCategorias");
            this.lbTiposDeManutencao.Text.DataBindings.Add("Text", this.viewModel, "DescricoesDosTiposDeManutencao");
            this.lbUnidadesDeNegocio.Text.DataBindings.Add("Text", this.viewModel, "NomesDasUnidadesDeNegocio");
            this.lbPeriodoRealizacao.Text.DataBindings.Add("Text", this.viewModel, "DescricaoDoPeriodoRealizacao");
            this.lbSituacoes.Text.DataBindings.Add("Text", this.viewModel, "NomesDasSituacoes");
            this.lbCategorias.DataBindings.Add("Visible", this.viewModel, "IsFiltrarCategorias");
            this.lbTiposDeManutencao.DataBindings.Add("Visible", this.viewModel, "IsFiltrarTiposDeManutencao");
            this.lbUnidadesDeNegocio.DataBindings.Add("Visible", this.viewModel, "IsFiltrarUnidadesDeNegocio");
            this.lbPeriodoRealizacao.DataBindings.Add("Visible", this.viewModel, "IsFiltrarPeriodoRealizacao");
            this.lbSituacoes.DataBindings.Add("Visible", this.viewModel, "IsFiltrarSituacoes");
            this.panelBotoesDoFiltro.DataBindings.Add("Visible", this.viewModel, "IsBotoesDoFiltroVisiveis");
            // The view model's TextoBusca is also written by timer_Tick, so the box and the
            // property are kept in step from both directions.
            this.tbLocalizar.DataBindings.Add("Text", this.viewModel, "TextoBusca");
        }

        public override void AtribuiPermissoes(){
            // Read once on Load; view_KeyDown and grid_CellDoubleClick check these Enabled values,
            // so keyboard shortcuts and double-click obey the same permissions as the buttons.
            this.btIncluir.Enabled          = this.viewModel.IsInclusaoHabilitada;
            this.btAlterar.Enabled          = this.viewModel.IsAlteracaoHabilitada;
            this.btExcluir.Enabled          = this.viewModel.IsAlteracaoHabilitada;
            this.mnAnexarDocumentos.Visible = this.viewModel.IsAnexacaoDeDocumentosHabilitada;
            this.mnConsultarAnexos.Visible  = this.viewModel.IsConsultaDeAnexosHabilitada;
        }

        /// <summary>
        /// Shows the edit form modally and returns true only when it closed with OK; the using
        /// block disposes it after DialogResult has been read.
        /// </summary>
        public bool EditaManutencaoAgendada(ManutencaoAgendadaDTO manutencaoAgendada, bool modoConsulta){
            using (ManutencaoAgendadaView view = new ManutencaoAgendadaView(manutencaoAgendada, modoConsulta)){
                view.ShowDialog();
                return view.DialogResult == DialogResult.OK;
            }
        }

        /// <summary>
        /// Data sources come before bindings and permissions, and the Filtrar items are built
        /// before column preferences are applied, so the dropdown lists every designer column
        /// whatever the saved preferences do.
        /// </summary>
        private void view_Load(Object sender, EventArgs e){
            this.AtribuiDataSources();
            this.AtribuiDataBindings();
            this.AtribuiPermissoes();

            foreach (DataGridViewColumn column in this.grid.Columns){
                var filterItem = this.btFiltrar.DropDownItems.Add(column.HeaderText);
                // The DataPropertyName kept in Tag is what btFiltrar_DropDownOpening and
                // btFiltrar_DropDownItemClicked hand to the view model.
                filterItem.Tag = column.DataPropertyName;
            }
            
            PreferenciasDeColunasCache.AplicaPreferencias(this.GetType().Name, this.grid.Columns);
            DataGridFacilities.WrapColumnHeaders(this.grid);
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here before the focused control
        /// handles them.
        /// </summary>
        private void view_KeyDown(Object sender, KeyEventArgs e){
            switch (e.KeyCode){
                case Keys.Escape:
                    this.Close();
                    break;

                case Keys.Insert:
                    if (this.btIncluir.Enabled)
                        this.btIncluir_Click(this.btIncluir, e);
                    break;

                case Keys.F2:
                    if (this.btAlterar.Enabled)
                        this.btAlterar_Click(this.btAlterar, e);
                    break;

                case Keys.F5:
                    this.btAtualizar_Click(this.btAtualizar, e);
                    break;

                // Delete also requires the grid to have focus, so pressing Delete while typing in
                // the search box does not remove rows.
                case Keys.Delete:
                    if (this.grid.Focused && this.btExcluir.Enabled)
                        this.btExcluir_Click(this.btExcluir, e);
                    break;
            }
        }

        /// <summary>
        /// The wait cursor is restored in finally, so it resets whether the export succeeds or the
        /// exception is shown.
        /// </summary>
        private void mnExportarParaPdf_Click(object sender, EventArgs e) {
            try {
                this.showWaitCursor();
                this.exportToPdf(this.grid, this.Text, null, Context.NomeDoAplicativo, true);
            } catch (Exception exception) {
                this.showMessage(exception);
            } finally {
                this.showDefaultCursor();
            }
        }

        private void mnExportarParaExcel_Click(object sender, EventArgs e) {
            try {
                this.showWaitCursor();
                XlsViewer.View(this.grid, Context.NomeDoAplicativo, Text);
            } catch (Exception exception) {
                this.showMessage(exception);
            } finally {
                this.showDefaultCursor();
            }
        }

        private void mnConsultarLog_Click(Object sender, EventArgs e){
            // Passes the selected row indexes; the grid uses full-row selection, so these are
            // whole rows.
            this.viewModel.ConsultaLog(DataGridFacilities.SelectedIndexes(this.grid));
        }

        private void btFiltrar_DropDownOpening(object sender, EventArgs e){
            foreach (ToolStripItem btFiltroItem in this.btFiltrar.DropDownItems){
                // Recomputed on every opening: an item shows the image list's first entry, the
                // filter icon, only while the view model reports a filter on that column.
                btFiltroItem.Image = this.viewModel.FiltroAtivado(btFiltroItem.Tag as String) ? this.imageList.Images[0] : null;
            }
        }

        private void btFiltrar_DropDownItemClicked(Object sender, ToolStripItemClickedEventArgs e){
            var propertyName = e.ClickedItem.Tag as String;
            this.viewModel.Filtra(propertyName);
        }

        private void btIncluir_Click(Object sender, EventArgs e){
            this.viewModel.IncluiManutencaoAgendada();
            // Selects the row at index RowCount - 1, the grid's last row, after the inclusion.
            DataGridFacilities.SelectRow(this.grid, this.grid.RowCount - 1);
        }

        private void btAlterar_Click(Object sender, EventArgs e){
            this.viewModel.AlteraManutencaoAgendada(DataGridFacilities.SelectedIndexes(this.grid));
        }

        private void btExcluir_Click(Object sender, EventArgs e){
            this.viewModel.ExcluiManutencoesAgendadas(DataGridFacilities.SelectedIndexes(this.grid));
        }

        private void btConsultar_Click(Object sender, EventArgs e){
            this.viewModel.ConsultaManutencaoAgendada(DataGridFacilities.SelectedIndexes(this.grid));
        }

        private void mnSelecionarColunas_Click(Object sender, EventArgs e){
            // Uses the form's type name, the same key given to PreferenciasDeColunasCache on Load;
            // the grid is redrawn only when the dialog returns OK.
            using var form = new GRBase.selecao.FSelecionaColunas(this.GetType().Name, this.grid.Columns);
            if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            this.grid.Refresh();
        }

        /// <summary>
        /// Opens the row for editing when editing is enabled, otherwise in consultation; both
        /// handlers receive null event arguments.
        /// </summary>
        private void grid_CellDoubleClick(Object sender, DataGridViewCellEventArgs e){
            if (this.btAlterar.Enabled)
                this.btAlterar_Click(this.btAlterar, null);
            else
                this.btConsultar_Click(this.btConsultar, null);
        }

        private void grid_ColumnHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e){
            // All columns are NotSortable, so sorting is left to the view model, keyed by the
            // clicked column's DataPropertyName.
            this.viewModel.Ordena(this.grid.Columns[e.ColumnIndex].DataPropertyName);
        }

        private void tbLocalizar_KeyDown(Object sender, KeyEventArgs e){
            // Down arrow moves focus from the search box into the grid; Handled stays false so the
            // key is not suppressed.
            if (e.KeyCode == Keys.Down){
                this.grid.Focus();
            }

            e.Handled = false;
        }

        private void tbLocalizar_TextChanged(Object sender, EventArgs e){
            // Restarting on every change postpones the search: typing "abc" quickly fires a single
            // tick 750 ms after the last letter.
            this.timer.Stop();
            this.timer.Start();
        }

        private void timer_Tick(Object sender, EventArgs e){
            try{
                // Stopping first makes the tick run once per pause instead of repeating every 750
                // ms.
                this.timer.Stop();
                this.showWaitCursor();
                this.viewModel.TextoBusca = this.tbLocalizar.Text;
            }catch (Exception exception){
                this.showMessage(exception);
            }finally{
                this.showDefaultCursor();
            }
        }

        private void mnAnexarDocumentos_Click(Object sender, EventArgs e){
            this.viewModel.AnexaDocumentos(DataGridFacilities.SelectedIndexes(this.grid));
        }

        private void mnConsultarAnexos_Click(Object sender, EventArgs e){
            this.viewModel.ConsultaAnexos(DataGridFacilities.SelectedIndexes(this.grid));
        }

        /// <summary>
        /// The Ok and Cancel buttons sit in panelBotoesDoFiltro, whose visibility is bound to
        /// IsBotoesDoFiltroVisiveis.
        /// </summary>
        private void btAplicarFiltro_Click(Object sender, EventArgs e){
            this.viewModel.AplicaFiltro();
        }

        private void btCancelarFiltro_Click(Object sender, EventArgs e){
            this.viewModel.CancelaFiltro();
        }

        private void btAdicionarFiltro_Click(Object sender, EventArgs e){
            var button = (Button)sender;

            // (0, Height) is the button's bottom-left corner in its own coordinates; with Height
            // 22 that is (0, 22), converted to screen coordinates so the menu opens just below the
            // button.
            var containerLocation = new Point(0, button.Height);
            containerLocation = button.PointToScreen(containerLocation);

            this.mnFiltros.Show(containerLocation);
        }

        private void mnFiltros_ItemClicked(Object sender, ToolStripItemClickedEventArgs e){
            // The same Seleciona methods are reached by clicking a chip's text; each branch
            // returns once its item matches.
            if (e.ClickedItem == this.miCategorias){
                this.viewModel.SelecionaCategorias();
                return;
            }

            if (e.ClickedItem == this.miTiposDeManutencao){
                this.viewModel.SelecionaTiposDeManutencao();
                return;
            }

            if (e.ClickedItem == this.miUnidadesDeNegocio){
                this.viewModel.SelecionaUnidadesDeNegocio();
                return;
            }

            if (e.ClickedItem == this.miPeriodoRealizacao){
                this.viewModel.SelecionaPeriodoRealizacao();
                return;
            }

            if (e.ClickedItem == this.miSituacoes){
                this.viewModel.SelecionaSituacoes();
            }
        }

        private void lbCategorias_TextClick(Object sender, EventArgs e){
            this.viewModel.SelecionaCategorias();
        }

        private void lbTiposDeManutencao_TextClick(Object sender, EventArgs e){
            this.viewModel.SelecionaTiposDeManutencao();
        }

        private void lbUnidadesDeNegocio_TextClick(Object sender, EventArgs e){
            this.viewModel.SelecionaUnidadesDeNegocio();
        }

        private void lbPeriodoRealizacao_TextClick(Object sender, EventArgs e){
            this.viewModel.SelecionaPeriodoRealizacao();
        }

        private void lbSituacoes_TextClick(Object sender, EventArgs e){
            this.viewModel.SelecionaSituacoes();
        }

        private void lbCategorias_CloseIconClick(Object sender, EventArgs e){
            // The chip's Visible property is bound to this flag, so clearing it here is the only
            // step the close icon takes.
            this.viewModel.IsFiltrarCategorias = false;
        }

        private void lbTiposDeManutencao_CloseIconClick(Object sender, EventArgs e){
            this.viewModel.IsFiltrarTiposDeManutencao = false;
        }

        private void lbUnidadesDeNegocio_CloseIconClick(Object sender, EventArgs e){
            this.viewModel.IsFiltrarUnidadesDeNegocio = false;
        }

        private void lbPeriodoRealizacao_CloseIconClick(Object sender, EventArgs e){
            this.viewModel.IsFiltrarPeriodoRealizacao = false;
        }

        private void lbSituacoes_CloseIconClick(Object sender, EventArgs e){
            this.viewModel.IsFiltrarSituacoes = false;
        }

        private void btAtualizar_Click(Object sender, EventArgs e){
            // Also reached through F5 in view_KeyDown, which calls this handler without a
            // permission check.
            this.viewModel.AtualizaView();
        }
    }
}
