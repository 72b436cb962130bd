/*
 * Shows maintenance rules in a read-only grid and drives every action through a
 * RegrasDeManutencaoViewModel that the form creates with itself as the view. On Load, data
 * sources, bindings and permissions are applied in that order, and then saved column preferences.
 * Toolbar buttons, shortcut keys and double-clicks pass the grid's selected indexes to the view
 * model. Filter chips take their label and visibility from view-model properties through data
 * binding. A 700 ms timer delays each search-box change before the text reaches the view model,
 * and the Excel and PDF exports render the grid with the view model's filter descriptions as
 * subtitle.
 */
using GRBase.generico;
using GRBase.components;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriviRix.Interfaces;
using BriviRix.ViewModels;
using Facilities.classes;
using System.Collections.Generic;
using System.Drawing;
using Presentation.Infra.Context;
using DataTransfer.DTO;

namespace BriviRix.Views
{
    public class RegrasDeManutencaoView : GenericFormChild, IRegrasDeManutencaoView
    {
        #region Variaveis

        /// <summary>
        /// Holds the filter flags, search text and row list that the bindings and handlers below
        /// read and write.
        /// </summary>
        private readonly RegrasDeManutencaoViewModel viewModel;
        #endregion Variaveis

        #region Componentes

        private IContainer components;
        private ToolStrip toolBar;
        private DataGridView grid;
        private BindingSource bindingSource;
        private ToolStripButton btAlterar;
        private ToolStripButton btAtualizar;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btIncluir;
        private ToolStripButton btExcluir;
        private TableLayoutPanel layoutPanel;
        private FlowLayoutPanel panelFiltros;
        /// <summary>
        /// Filter chips: clicking the text reopens that filter's selection and clicking the close
        /// icon turns the filter off.
        /// </summary>
        private FilterButton lbTiposDeManutencao;
        private FilterButton lbCategorias;
        private Button btAdicionarFiltro;
        private FlowLayoutPanel panelBotoesDoFiltro;
        private Button btAplicarFiltro;
        private Button btCancelarFiltro;
        private TextBox tbLocalizar;
        /// <summary>
        /// Debounce timer for tbLocalizar; it is restarted on each keystroke and stops itself on
        /// its first tick.
        /// </summary>
        private Timer timer;
        private ContextMenuStrip mnFiltros;
        private ToolStripMenuItem miTiposDeManutencao;
        private ToolStripMenuItem miCategorias;
        private FilterButton lbUnidadesDeNegocio;
        private ToolStripMenuItem miUnidadesDeNegocio;
        private ToolStripButton btSelecionarColunas;
        private ToolStripButton btConsultar;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn CodigoDeFrota;
        private DataGridViewTextBoxColumn DescricaoDoItemDeImobilizado;
        private DataGridViewTextBoxColumn UltimaLeituraDeHorimetroOdometro;
        private DataGridViewTextBoxColumn NomeDaCategoriaDeImobilizado;
        private DataGridViewTextBoxColumn NomeDaUnidadeDeNegocio;
        private DataGridViewTextBoxColumn DescricaoDoTipoDeManutencao;
        private DataGridViewTextBoxColumn TipoDeCiclo;
        private DataGridViewTextBoxColumn Ciclo;
        private DataGridViewTextBoxColumn PrimeiraOcorrencia;
        private DataGridViewTextBoxColumn Situacao;
        private ToolStripDropDownButton btExportar;
        private ToolStripMenuItem mnExportarParaExcel;
        private ToolStripMenuItem mnExportarParaPdf;
        #endregion Componentes

        #region Construtor
        public RegrasDeManutencaoView()
        {
            InitializeComponent();
            // Created after InitializeComponent so the controls exist, and given this form so the
            // view model can reach the view.
            viewModel = new RegrasDeManutencaoViewModel(this);
        }
        #endregion Construtor

        #region Inicializações
        public override void AtribuiDataSources()
        {
            // Replaces the bindingSource set in InitializeComponent; with AutoGenerateColumns off,
            // cells are filled by each column's DataPropertyName.
            grid.DataSource = viewModel.Itens;
        }

        public override void AtribuiDataBindings()
        {
            // Each chip's Text member is bound to a string on the view model, so the chip label
            // shows that property's value.
            lbCategorias.Text.DataBindings.Add("Text", viewModel, "NomesDasCategorias");
            lbTiposDeManutencao.Text.DataBindings.Add("Text", viewModel, "DescricoesDosTiposDeManutencao");
            lbUnidadesDeNegocio.Text.DataBindings.Add("Text", viewModel, "NomesDasUnidadesDeNegocio");

            // When a CloseIconClick handler clears one of these flags, the binding hides the
            // matching chip.
            lbCategorias.DataBindings.Add("Visible", viewModel, "IsFiltrarCategorias");
            lbTiposDeManutencao.DataBindings.Add("Visible", viewModel, "IsFiltrarTiposDeManutencao");
            lbUnidadesDeNegocio.DataBindings.Add("Visible", viewModel, "IsFiltrarUnidadesDeNegocio");
            panelBotoesDoFiltro.DataBindings.Add("Visible", viewModel, "IsBotoesDoFiltroVisiveis");
        }

        /// <summary>
        /// Only button visibility changes here; view_KeyDown calls the click handlers directly,
        /// regardless of this visibility.
        /// </summary>
        public override void AtribuiPermissoes()
        {
            btIncluir.Visible = viewModel.IsInclusaoPermitida;
            btAlterar.Visible = viewModel.IsAlteracaoPermitida;
            btExcluir.Visible = viewModel.IsExclusaoPermitida;
        }
        #endregion Inicializações

        #region Eventos

        /// <summary>
        /// Opens the single-rule dialog modally and returns true only when it closed with
        /// DialogResult.OK.
        /// </summary>
        public bool EditaRegraDeManutencao(RegraDeManutencaoDTO regraDeManutencao, bool isModoConsulta)
        {
            var view = new RegraDeManutencaoView(regraDeManutencao, isModoConsulta);

            view.ShowDialog();

            // The result is read before Dispose, and the dialog is disposed on both the OK and the
            // cancel path.
            var result = view.DialogResult == DialogResult.OK;

            view.Dispose();

            return result;
        }

        private void view_Load(object sender, EventArgs e)
        {
            this.showWaitCursor();
            AtribuiDataSources();
            AtribuiDataBindings();
            AtribuiPermissoes();

            DataGridFacilities.WrapColumnHeaders(this.grid);
            // Preferences are keyed by the form's type name, the same key FSelecionaColunas
            // receives, so column choices made there apply here on the next load.
            PreferenciasDeColunasCache.AplicaPreferencias(this.GetType().Name, grid.Columns);
            this.showDefaultCursor();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even while a
        /// child control has focus.
        /// </summary>
        private void view_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.Insert:
                    btIncluir_Click(btIncluir, e);
                    break;
                case Keys.F2:
                    btAlterar_Click(btAlterar, e);
                    break;
                case Keys.F5:
                    btAtualizar_Click(btAtualizar, e);
                    break;
                case Keys.Delete:
                    // Delete acts only with the grid focused, so pressing Delete in the search box
                    // still edits its text.
                    if (grid.Focused)
                        btExcluir_Click(btExcluir, e);
                    break;
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Passes null EventArgs, which btAlterar_Click does not read.
            btAlterar_Click(sender, null);
        }

        private void btIncluir_Click(object sender, EventArgs e)
        {
            viewModel.IncluiRegra();
        }

        private void btAlterar_Click(object sender, EventArgs e)
        {
            // The scroll position is captured before the edit and restored afterwards; the range
            // check skips the restore when rows shrank, e.g. firstRow 40 with 30 rows left.
            int firstRow = grid.FirstDisplayedScrollingRowIndex;
            viewModel.AlteraRegra(grid.SelectedIndexes());
            if (firstRow >= 0 && firstRow < grid.RowCount)
                grid.FirstDisplayedScrollingRowIndex = firstRow;
        }

        private void btExcluir_Click(object sender, EventArgs e)
        {
            viewModel.ExcluiRegra(grid.SelectedIndexes());
        }

        private void mnExportarParaPdf_Click(object sender, EventArgs e)
        {
            try
            {
                // Disposed when the method exits, including the early return on cancel.
                using var fConfig = new FConfiguraImpressao();
                if (fConfig.ShowDialog() != DialogResult.OK) return;

                this.showWaitCursor();

                // The paper is passed as the combo box's selected index, and landscape is detected
                // by comparing the orientation text with "Paisagem".
                var papel = fConfig.cbPapel.SelectedIndex;
                var isPaisagem = fConfig.cbOrientacao.Text == "Paisagem";

                // Builds the PDF from the grid, writes it through FileWriter and opens the result
                // in the viewer; any failure is shown by the catch.
                PdfUtility.PdfViewer.View(
                    FileWriter.Write(
                        PdfUtility.PdfBuilder.Build(
                            papel,
                            grid: this.grid,
                            titulo: this.Text,
                            subtitulo: viewModel.DescricoesDosFiltros,
                            nomeDoAplicativo: Context.NomeDoAplicativo,
                            isPaisagem: isPaisagem)));
            }
            catch (Exception ex)
            {
                this.showMessage(ex);
            }
            finally
            {
                this.showDefaultCursor();
            }
        }

        private void mnExportarParaExcel_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelUtility.XlsViewer.View(
                    grid: grid,
                    nomeDoAplicativo: Context.NomeDoAplicativo,
                    titulo: this.Text,
                    subtitulo: viewModel.DescricoesDosFiltros);
            }
            catch (Exception ex)
            {
                this.showMessage(ex);
            }
            finally
            {
                this.showDefaultCursor();
            }
        }

        private void btAtualizar_Click(object sender, EventArgs e)
        {
            viewModel.Atualiza();
        }

        private void btSelecionarColunas_Click(object sender, EventArgs e)
        {
            // Same key as in view_Load, so the dialog edits the stored column preferences; Refresh
            // repaints the grid with the new column state.
            using var view = new GRBase.selecao.FSelecionaColunas(this.GetType().Name, grid.Columns);

            if (view.ShowDialog() != DialogResult.OK) return;

            grid.Refresh();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first makes the timer one-shot, so it fires once per pause in typing.
                timer.Stop();
                this.showWaitCursor();
                // Assigning the property hands the search text to the view model; any exception is
                // shown as a message.
                viewModel.TextoParaBusca = tbLocalizar.Text;
            }
            catch (Exception ex)
            {
                this.showMessage(ex);
            }
            finally
            {
                this.showDefaultCursor();
            }
        }

        private void tbLocalizar_TextChanged(object sender, EventArgs e)
        {
            // Stop then Start restarts the 700 ms countdown: keys typed 200 ms apart yield one
            // tick, 700 ms after the last key.
            timer.Stop();
            timer.Start();
        }

        private void tbLocalizar_KeyDown(object sender, KeyEventArgs e)
        {
            // With no rows there is nothing to move to, so the arrow keys stay with the text box.
            if (grid.RowCount == 0) return;

            switch (e.KeyCode)
            {
                case Keys.Down:
                    grid.Focus();
                    // Focus moves to the grid and SendKeys replays the arrow there, so the
                    // selection moves one row straight from the search box.
                    SendKeys.Send("{DOWN}");
                    break;
                case Keys.Up:
                    grid.Focus();
                    SendKeys.Send("{UP}");
                    break;
            }
            e.Handled = false;
        }

        private void btAplicarFiltro_Click(object sender, EventArgs e)
        {
            viewModel.AplicaFiltro();
        }

        private void btCancelarFiltro_Click(object sender, EventArgs e)
        {
            viewModel.CancelaFiltro();
        }

        private void btAdicionarFiltro_Click(object sender, EventArgs e)
        {
            var button = (Button)sender;

            // Point(0, Height) is the button's bottom-left corner; after conversion to screen
            // coordinates the menu opens directly under the button.
            var loc = new Point(0, button.Height);
            loc = button.PointToScreen(loc);

            mnFiltros.Show(loc);
        }

        /// <summary>
        /// The menu items and the chip text clicks call the same view-model selection methods.
        /// </summary>
        private void mnFiltros_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == miCategorias)
            {
                viewModel.SelecionaCategorias();
            }
            else if (e.ClickedItem == miTiposDeManutencao)
            {
                viewModel.SelecionaTiposDeManutencao();
            }
            else if (e.ClickedItem == miUnidadesDeNegocio)
            {
                viewModel.SelecionaUnidadesDeNegocio();
            }
        }

        private void lbCategorias_TextClick(object sender, EventArgs e)
        {
            viewModel.SelecionaCategorias();
        }

        private void lbTiposDeManutencao_TextClick(object sender, EventArgs e)
        {
            viewModel.SelecionaTiposDeManutencao();
        }

        private void lbUnidadesDeNegocio_TextClick(object sender, EventArgs e)
        {
            viewModel.SelecionaUnidadesDeNegocio();
        }

        private void lbCategorias_CloseIconClick(object sender, EventArgs e)
        {
            // Clearing the flag hides the chip through the Visible binding set in
            // AtribuiDataBindings.
            viewModel.IsFiltrarCategorias = false;
        }

        private void lbTiposDeManutencao_CloseIconClick(object sender, EventArgs e)
        {
            viewModel.IsFiltrarTiposDeManutencao = false;
        }

        private void lbUnidadesDeNegocio_CloseIconClick(object sender, EventArgs e)
        {
            viewModel.IsFiltrarUnidadesDeNegocio = false;
        }

        private void btConsultar_Click(object sender, EventArgs e)
        {
            viewModel.ConsultaRegra(grid.SelectedIndexes());
        }
        #endregion Eventos

        #region Componentes gerados

        /// <summary>
        /// components owns bindingSource, timer and mnFiltros, so disposing it releases them
        /// together.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: chips, the filter button and the Ok/Cancel panel in a flow panel
        /// above the grid, and the search box outside the table layout, anchored top-right. The
        /// grid is read-only with full-row selection, and its columns map by DataPropertyName to
        /// ItemVM properties. The timer interval is 700 ms, and KeyPreview is on so view_KeyDown
        /// sees the keys first.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var estiloCabecalhoDasColunas = new DataGridViewCellStyle();
            var estiloPadrao = new DataGridViewCellStyle();
            var estiloCabecalhoDasLinhas = new DataGridViewCellStyle();
            var estiloId = new DataGridViewCellStyle();
            var estiloCodigoDeFrota = new DataGridViewCellStyle();
            var estiloDescricao = new DataGridViewCellStyle();
            var estiloUltimaLeitura = new DataGridViewCellStyle();
            var estiloCategoria = new DataGridViewCellStyle();
            var estiloUnidadeDeNegocio = new DataGridViewCellStyle();
            var estiloTipoDeManutencao = new DataGridViewCellStyle();
            var estiloTipoDeCiclo = new DataGridViewCellStyle();
            var estiloCiclo = new DataGridViewCellStyle();
            var estiloPrimeiraOcorrencia = new DataGridViewCellStyle();
            var estiloSituacao = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(RegrasDeManutencaoView));
            grid = new DataGridView();
            Id = new DataGridViewTextBoxColumn();
            CodigoDeFrota = new DataGridViewTextBoxColumn();
            DescricaoDoItemDeImobilizado = new DataGridViewTextBoxColumn();
            UltimaLeituraDeHorimetroOdometro = new DataGridViewTextBoxColumn();
            NomeDaCategoriaDeImobilizado = new DataGridViewTextBoxColumn();
            NomeDaUnidadeDeNegocio = new DataGridViewTextBoxColumn();
            DescricaoDoTipoDeManutencao = new DataGridViewTextBoxColumn();
            TipoDeCiclo = new DataGridViewTextBoxColumn();
            Ciclo = new DataGridViewTextBoxColumn();
            PrimeiraOcorrencia = new DataGridViewTextBoxColumn();
            Situacao = new DataGridViewTextBoxColumn();
            bindingSource = new BindingSource(components);
            toolBar = new ToolStrip();
            btIncluir = new ToolStripButton();
            btAlterar = new ToolStripButton();
            btExcluir = new ToolStripButton();
            btConsultar = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btAtualizar = new ToolStripButton();
            btSelecionarColunas = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            btExportar = new ToolStripDropDownButton();
            mnExportarParaExcel = new ToolStripMenuItem();
            mnExportarParaPdf = new ToolStripMenuItem();
            layoutPanel = new TableLayoutPanel();
            panelFiltros = new FlowLayoutPanel();
            lbCategorias = new FilterButton();
            lbTiposDeManutencao = new FilterButton();
            lbUnidadesDeNegocio = new FilterButton();
            btAdicionarFiltro = new Button();
            panelBotoesDoFiltro = new FlowLayoutPanel();
            btAplicarFiltro = new Button();
            btCancelarFiltro = new Button();
            tbLocalizar = new TextBox();
            timer = new Timer(components);
            mnFiltros = new ContextMenuStrip(components);
            miCategorias = new ToolStripMenuItem();
            miTiposDeManutencao = new ToolStripMenuItem();
            miUnidadesDeNegocio = new ToolStripMenuItem();
            ((ISupportInitialize)grid).BeginInit();
            ((ISupportInitialize)bindingSource).BeginInit();
            toolBar.SuspendLayout();
            layoutPanel.SuspendLayout();
            panelFiltros.SuspendLayout();
            panelBotoesDoFiltro.SuspendLayout();
            mnFiltros.SuspendLayout();
            this.SuspendLayout();
            //
            // grid
            //
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.AutoGenerateColumns = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = SystemColors.Window;
            grid.BorderStyle = BorderStyle.Fixed3D;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            estiloCabecalhoDasColunas.BackColor = SystemColors.Control;
            estiloCabecalhoDasColunas.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloCabecalhoDasColunas.ForeColor = SystemColors.WindowText;
            estiloCabecalhoDasColunas.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoDasColunas.SelectionForeColor = SystemColors.HighlightText;
            grid.ColumnHeadersDefaultCellStyle = estiloCabecalhoDasColunas;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.Columns.AddRange(new DataGridViewColumn[] {
                Id,
                CodigoDeFrota,
                DescricaoDoItemDeImobilizado,
                UltimaLeituraDeHorimetroOdometro,
                NomeDaCategoriaDeImobilizado,
                NomeDaUnidadeDeNegocio,
                DescricaoDoTipoDeManutencao,
                TipoDeCiclo,
                Ciclo,
                PrimeiraOcorrencia,
                Situacao});
            grid.DataSource = bindingSource;
            estiloPadrao.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloPadrao.BackColor = SystemColors.Window;
            estiloPadrao.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloPadrao.ForeColor = SystemColors.ControlText;
            estiloPadrao.SelectionBackColor = SystemColors.MenuHighlight;
            estiloPadrao.SelectionForeColor = SystemColors.HighlightText;
            estiloPadrao.WrapMode = DataGridViewTriState.True;
            grid.DefaultCellStyle = estiloPadrao;
            grid.GridColor = SystemColors.ControlLight;
            grid.Location = new Point(3, 33);
            grid.Name = "grid";
            grid.ReadOnly = true;
            estiloCabecalhoDasLinhas.BackColor = SystemColors.Control;
            estiloCabecalhoDasLinhas.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloCabecalhoDasLinhas.ForeColor = SystemColors.WindowText;
            estiloCabecalhoDasLinhas.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoDasLinhas.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalhoDasLinhas.WrapMode = DataGridViewTriState.True;
            grid.RowHeadersDefaultCellStyle = estiloCabecalhoDasLinhas;
            grid.RowHeadersVisible = false;
            grid.RowHeadersWidth = 51;
            grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grid.RowTemplate.Height = 18;
            grid.RowTemplate.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.ShowEditingIcon = false;
            grid.Size = new Size(978, 560);
            grid.StandardTab = true;
            grid.TabIndex = 8;
            grid.CellDoubleClick += new DataGridViewCellEventHandler(grid_CellDoubleClick);
            //
            // Id
            //
            Id.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Id.DataPropertyName = "Id";
            estiloId.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloId.Format = "#";
            Id.DefaultCellStyle = estiloId;
            Id.HeaderText = "Sequência";
            Id.MinimumWidth = 6;
            Id.Name = "Id";
            Id.ReadOnly = true;
            Id.SortMode = DataGridViewColumnSortMode.NotSortable;
            Id.Width = 80;
            //
            // CodigoDeFrota
            //
            CodigoDeFrota.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            CodigoDeFrota.DataPropertyName = "CodigoDeFrota";
            estiloCodigoDeFrota.Alignment = DataGridViewContentAlignment.MiddleCenter;
            CodigoDeFrota.DefaultCellStyle = estiloCodigoDeFrota;
            CodigoDeFrota.HeaderText = "Código de_Frota";
            CodigoDeFrota.MinimumWidth = 6;
            CodigoDeFrota.Name = "CodigoDeFrota";
            CodigoDeFrota.ReadOnly = true;
            CodigoDeFrota.SortMode = DataGridViewColumnSortMode.NotSortable;
            CodigoDeFrota.Width = 84;
            //
            // DescricaoDoItemDeImobilizado
            //
            DescricaoDoItemDeImobilizado.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            DescricaoDoItemDeImobilizado.DataPropertyName = "DescricaoDoItemDeImobilizado";
            estiloDescricao.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DescricaoDoItemDeImobilizado.DefaultCellStyle = estiloDescricao;
            DescricaoDoItemDeImobilizado.HeaderText = "Descrição";
            DescricaoDoItemDeImobilizado.MinimumWidth = 6;
            DescricaoDoItemDeImobilizado.Name = "DescricaoDoItemDeImobilizado";
            DescricaoDoItemDeImobilizado.ReadOnly = true;
            DescricaoDoItemDeImobilizado.SortMode = DataGridViewColumnSortMode.NotSortable;
            DescricaoDoItemDeImobilizado.Width = 59;
            //
            // UltimaLeituraDeHorimetroOdometro
            //
            UltimaLeituraDeHorimetroOdometro.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            UltimaLeituraDeHorimetroOdometro.DataPropertyName = "UltimaLeituraDeHorimetroOdometro";
            estiloUltimaLeitura.Alignment = DataGridViewContentAlignment.MiddleRight;
            estiloUltimaLeitura.Format = "#,##0.##";
            UltimaLeituraDeHorimetroOdometro.DefaultCellStyle = estiloUltimaLeitura;
            UltimaLeituraDeHorimetroOdometro.HeaderText = "Hora/Km_Atual";
            UltimaLeituraDeHorimetroOdometro.MinimumWidth = 6;
            UltimaLeituraDeHorimetroOdometro.Name = "UltimaLeituraDeHorimetroOdometro";
            UltimaLeituraDeHorimetroOdometro.ReadOnly = true;
            UltimaLeituraDeHorimetroOdometro.SortMode = DataGridViewColumnSortMode.NotSortable;
            UltimaLeituraDeHorimetroOdometro.Width = 125;
            //
            // NomeDaCategoriaDeImobilizado
            //
            NomeDaCategoriaDeImobilizado.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            NomeDaCategoriaDeImobilizado.DataPropertyName = "NomeDaCategoriaDeImobilizado";
            estiloCategoria.Alignment = DataGridViewContentAlignment.MiddleLeft;
            NomeDaCategoriaDeImobilizado.DefaultCellStyle = estiloCategoria;
            NomeDaCategoriaDeImobilizado.HeaderText = "Categoria";
            NomeDaCategoriaDeImobilizado.MinimumWidth = 6;
            NomeDaCategoriaDeImobilizado.Name = "NomeDaCategoriaDeImobilizado";
            NomeDaCategoriaDeImobilizado.ReadOnly = true;
            NomeDaCategoriaDeImobilizado.SortMode = DataGridViewColumnSortMode.NotSortable;
            NomeDaCategoriaDeImobilizado.Width = 60;
            //
            // NomeDaUnidadeDeNegocio
            //
            NomeDaUnidadeDeNegocio.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            NomeDaUnidadeDeNegocio.DataPropertyName = "NomeDaUnidadeDeNegocio";
            estiloUnidadeDeNegocio.Alignment = DataGridViewContentAlignment.MiddleLeft;
            NomeDaUnidadeDeNegocio.DefaultCellStyle = estiloUnidadeDeNegocio;
            NomeDaUnidadeDeNegocio.HeaderText = "Unidade de Negócio";
            NomeDaUnidadeDeNegocio.MinimumWidth = 6;
            NomeDaUnidadeDeNegocio.Name = "NomeDaUnidadeDeNegocio";
            NomeDaUnidadeDeNegocio.ReadOnly = true;
            NomeDaUnidadeDeNegocio.SortMode = DataGridViewColumnSortMode.NotSortable;
            NomeDaUnidadeDeNegocio.Width = 97;
            //
            // DescricaoDoTipoDeManutencao
            //
            DescricaoDoTipoDeManutencao.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            DescricaoDoTipoDeManutencao.DataPropertyName = "DescricaoDoTipoDeManutencao";
            estiloTipoDeManutencao.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DescricaoDoTipoDeManutencao.DefaultCellStyle = estiloTipoDeManutencao;
            DescricaoDoTipoDeManutencao.HeaderText = "Tipo de Manutenção";
            DescricaoDoTipoDeManutencao.MinimumWidth = 6;
            DescricaoDoTipoDeManutencao.Name = "DescricaoDoTipoDeManutencao";
            DescricaoDoTipoDeManutencao.ReadOnly = true;
            DescricaoDoTipoDeManutencao.SortMode = DataGridViewColumnSortMode.NotSortable;
            DescricaoDoTipoDeManutencao.Width = 99;
            //
            // TipoDeCiclo
            //
            TipoDeCiclo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            TipoDeCiclo.DataPropertyName = "TipoDeCiclo";
            estiloTipoDeCiclo.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TipoDeCiclo.DefaultCellStyle = estiloTipoDeCiclo;
            TipoDeCiclo.HeaderText = "Periodicidade";
            TipoDeCiclo.MinimumWidth = 6;
            TipoDeCiclo.Name = "TipoDeCiclo";
            TipoDeCiclo.ReadOnly = true;
            TipoDeCiclo.SortMode = DataGridViewColumnSortMode.NotSortable;
            TipoDeCiclo.Width = 130;
            //
            // Ciclo
            //
            Ciclo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Ciclo.DataPropertyName = "Ciclo";
            estiloCiclo.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Ciclo.DefaultCellStyle = estiloCiclo;
            Ciclo.HeaderText = "Período";
            Ciclo.MinimumWidth = 6;
            Ciclo.Name = "Ciclo";
            Ciclo.ReadOnly = true;
            Ciclo.SortMode = DataGridViewColumnSortMode.NotSortable;
            Ciclo.Width = 130;
            //
            // PrimeiraOcorrencia
            //
            PrimeiraOcorrencia.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            PrimeiraOcorrencia.DataPropertyName = "PrimeiraOcorrencia";
            estiloPrimeiraOcorrencia.Alignment = DataGridViewContentAlignment.MiddleCenter;
            PrimeiraOcorrencia.DefaultCellStyle = estiloPrimeiraOcorrencia;
            PrimeiraOcorrencia.HeaderText = "Primeira_Manutenção";
            PrimeiraOcorrencia.MinimumWidth = 6;
            PrimeiraOcorrencia.Name = "PrimeiraOcorrencia";
            PrimeiraOcorrencia.ReadOnly = true;
            PrimeiraOcorrencia.SortMode = DataGridViewColumnSortMode.NotSortable;
            PrimeiraOcorrencia.Width = 130;
            //
            // Situacao
            //
            Situacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Situacao.DataPropertyName = "Situacao";
            estiloSituacao.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Situacao.DefaultCellStyle = estiloSituacao;
            Situacao.HeaderText = "Situação";
            Situacao.MinimumWidth = 6;
            Situacao.Name = "Situacao";
            Situacao.ReadOnly = true;
            Situacao.SortMode = DataGridViewColumnSortMode.NotSortable;
            Situacao.Width = 125;
            //
            // bindingSource
            //
            bindingSource.DataSource = typeof(RegrasDeManutencaoViewModel.ItemVM);
            //
            // toolBar
            //
            toolBar.BackColor = Color.LightSteelBlue;
            toolBar.GripStyle = ToolStripGripStyle.Hidden;
            toolBar.ImageScalingSize = new Size(20, 20);
            toolBar.Items.AddRange(new ToolStripItem[] {
                btIncluir,
                btAlterar,
                btExcluir,
                btConsultar,
                toolStripSeparator1,
                btAtualizar,
                btSelecionarColunas,
                toolStripSeparator2,
                btExportar});
            toolBar.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolBar.Location = new Point(0, 0);
            toolBar.MinimumSize = new Size(0, 50);
            toolBar.Name = "toolBar";
            toolBar.Padding = new Padding(4);
            toolBar.RenderMode = ToolStripRenderMode.System;
            toolBar.RightToLeft = RightToLeft.No;
            toolBar.Size = new Size(984, 50);
            toolBar.TabIndex = 4;
            toolBar.TabStop = true;
            //
            // btIncluir
            //
            btIncluir.Font = new Font("Segoe UI", 8.25F);
            btIncluir.Image = Properties.Resources.page_white_add;
            btIncluir.ImageScaling = ToolStripItemImageScaling.None;
            btIncluir.ImageTransparentColor = Color.Magenta;
            btIncluir.Margin = new Padding(0, 1, 4, 0);
            btIncluir.Name = "btIncluir";
            btIncluir.Size = new Size(43, 41);
            btIncluir.Text = "Incluir";
            btIncluir.TextImageRelation = TextImageRelation.ImageAboveText;
            btIncluir.ToolTipText = "Incluir (Ins)";
            btIncluir.Click += new EventHandler(btIncluir_Click);
            //
            // btAlterar
            //
            btAlterar.Font = new Font("Segoe UI", 8.25F);
            btAlterar.Image = (Image)resources.GetObject("btAlterar.Image");
            btAlterar.ImageScaling = ToolStripItemImageScaling.None;
            btAlterar.ImageTransparentColor = Color.Magenta;
            btAlterar.Margin = new Padding(0, 1, 4, 0);
            btAlterar.Name = "btAlterar";
            btAlterar.Size = new Size(48, 41);
            btAlterar.Text = "Alterar ";
            btAlterar.TextImageRelation = TextImageRelation.ImageAboveText;
            btAlterar.ToolTipText = "Alterar (F2)";
            btAlterar.Click += new EventHandler(btAlterar_Click);
            //
            // btExcluir
            //
            btExcluir.Font = new Font("Segoe UI", 8.25F);
            btExcluir.Image = Properties.Resources.page_white_delete;
            btExcluir.ImageScaling = ToolStripItemImageScaling.None;
            btExcluir.ImageTransparentColor = Color.Magenta;
            btExcluir.Margin = new Padding(0, 1, 4, 0);
            btExcluir.Name = "btExcluir";
            btExcluir.Size = new Size(47, 41);
            btExcluir.Text = "Excluir ";
            btExcluir.TextImageRelation = TextImageRelation.ImageAboveText;
            btExcluir.ToolTipText = "Excluir (Del)";
            btExcluir.Click += new EventHandler(btExcluir_Click);
            //
            // btConsultar
            //
            btConsultar.Font = new Font("Segoe UI", 8.25F);
            btConsultar.Image = Properties.Resources.page_white_find;
            btConsultar.ImageScaling = ToolStripItemImageScaling.None;
            btConsultar.ImageTransparentColor = Color.Magenta;
            btConsultar.Margin = new Padding(0, 1, 4, 0);
            btConsultar.Name = "btConsultar";
            btConsultar.Size = new Size(64, 41);
            btConsultar.Text = "Consultar ";
            btConsultar.TextImageRelation = TextImageRelation.ImageAboveText;
            btConsultar.ToolTipText = "Consultar";
            btConsultar.Click += new EventHandler(btConsultar_Click);
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 42);
            //
            // btAtualizar
            //
            btAtualizar.Font = new Font("Segoe UI", 8.25F);
            btAtualizar.Image = (Image)resources.GetObject("btAtualizar.Image");
            btAtualizar.ImageScaling = ToolStripItemImageScaling.None;
            btAtualizar.ImageTransparentColor = Color.Magenta;
            btAtualizar.Margin = new Padding(0, 1, 4, 0);
            btAtualizar.Name = "btAtualizar";
            btAtualizar.Size = new Size(59, 41);
            btAtualizar.Text = "Atualizar ";
            btAtualizar.TextImageRelation = TextImageRelation.ImageAboveText;
            btAtualizar.ToolTipText = "Atualizar (F5)";
            btAtualizar.Click += new EventHandler(btAtualizar_Click);
            //
            // btSelecionarColunas
            //
            btSelecionarColunas.Font = new Font("Segoe UI", 8.25F);
            btSelecionarColunas.Image = Properties.Resources.text_columns;
            btSelecionarColunas.ImageScaling = ToolStripItemImageScaling.None;
            btSelecionarColunas.ImageTransparentColor = Color.Magenta;
            btSelecionarColunas.Margin = new Padding(0, 1, 4, 0);
            btSelecionarColunas.Name = "btSelecionarColunas";
            btSelecionarColunas.Size = new Size(109, 41);
            btSelecionarColunas.Text = "Selecionar Colunas";
            btSelecionarColunas.TextImageRelation = TextImageRelation.ImageAboveText;
            btSelecionarColunas.Click += new EventHandler(btSelecionarColunas_Click);
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 42);
            //
            // btExportar
            //
            btExportar.DropDownItems.AddRange(new ToolStripItem[] {
                mnExportarParaExcel,
                mnExportarParaPdf});
            btExportar.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btExportar.Image = Properties.Resources.baseline_get_app_black_18dp;
            btExportar.ImageScaling = ToolStripItemImageScaling.None;
            btExportar.ImageTransparentColor = Color.Magenta;
            btExportar.Margin = new Padding(0, 1, 4, 0);
            btExportar.Name = "btExportar";
            btExportar.Size = new Size(63, 41);
            btExportar.Text = "Exportar";
            btExportar.TextImageRelation = TextImageRelation.ImageAboveText;
            //
            // mnExportarParaExcel
            //
            mnExportarParaExcel.Image = Properties.Resources.page_white_excel;
            mnExportarParaExcel.ImageScaling = ToolStripItemImageScaling.None;
            mnExportarParaExcel.Name = "mnExportarParaExcel";
            mnExportarParaExcel.ShortcutKeys = Keys.F6;
            mnExportarParaExcel.Size = new Size(180, 22);
            mnExportarParaExcel.Text = "Excel";
            mnExportarParaExcel.Click += new EventHandler(mnExportarParaExcel_Click);
            //
            // mnExportarParaPdf
            //
            mnExportarParaPdf.Image = Properties.Resources.page_white_acrobat;
            mnExportarParaPdf.ImageScaling = ToolStripItemImageScaling.None;
            mnExportarParaPdf.Name = "mnExportarParaPdf";
            mnExportarParaPdf.ShortcutKeys = Keys.F7;
            mnExportarParaPdf.Size = new Size(180, 22);
            mnExportarParaPdf.Text = "Pdf";
            mnExportarParaPdf.Click += new EventHandler(mnExportarParaPdf_Click);
            //
            // layoutPanel
            //
            layoutPanel.AutoSize = true;
            layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layoutPanel.ColumnCount = 1;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.Controls.Add(panelFiltros, 0, 0);
            layoutPanel.Controls.Add(grid, 0, 1);
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Location = new Point(0, 50);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 2;
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.Size = new Size(984, 584);
            layoutPanel.TabIndex = 10;
            //
            // panelFiltros
            //
            panelFiltros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelFiltros.AutoSize = true;
            panelFiltros.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelFiltros.Controls.Add(lbCategorias);
            panelFiltros.Controls.Add(lbTiposDeManutencao);
            panelFiltros.Controls.Add(lbUnidadesDeNegocio);
            panelFiltros.Controls.Add(btAdicionarFiltro);
            panelFiltros.Controls.Add(panelBotoesDoFiltro);
            panelFiltros.Location = new Point(0, 0);
            panelFiltros.Margin = new Padding(0);
            panelFiltros.Name = "panelFiltros";
            panelFiltros.Size = new Size(984, 30);
            panelFiltros.TabIndex = 6;
            //
            // lbCategorias
            //
            lbCategorias.Anchor = AnchorStyles.Left;
            lbCategorias.AutoSize = true;
            lbCategorias.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            lbCategorias.Location = new Point(0, 0);
            lbCategorias.Margin = new Padding(0);
            lbCategorias.Name = "lbCategorias";
            lbCategorias.Size = new Size(73, 30);
            lbCategorias.TabIndex = 16;
            lbCategorias.TextClick += new FilterButton.TextClickHandler(lbCategorias_TextClick);
            lbCategorias.CloseIconClick += new FilterButton.CloseIconClickHandler(lbCategorias_CloseIconClick);
            //
            // lbTiposDeManutencao
            //
            lbTiposDeManutencao.Anchor = AnchorStyles.Left;
            lbTiposDeManutencao.AutoSize = true;
            lbTiposDeManutencao.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            lbTiposDeManutencao.Location = new Point(73, 0);
            lbTiposDeManutencao.Margin = new Padding(0);
            lbTiposDeManutencao.Name = "lbTiposDeManutencao";
            lbTiposDeManutencao.Size = new Size(73, 30);
            lbTiposDeManutencao.TabIndex = 15;
            lbTiposDeManutencao.TextClick += new FilterButton.TextClickHandler(lbTiposDeManutencao_TextClick);
            lbTiposDeManutencao.CloseIconClick += new FilterButton.CloseIconClickHandler(lbTiposDeManutencao_CloseIconClick);
            //
            // lbUnidadesDeNegocio
            //
            lbUnidadesDeNegocio.Anchor = AnchorStyles.Left;
            lbUnidadesDeNegocio.AutoSize = true;
            lbUnidadesDeNegocio.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            lbUnidadesDeNegocio.Location = new Point(146, 0);
            lbUnidadesDeNegocio.Margin = new Padding(0);
            lbUnidadesDeNegocio.Name = "lbUnidadesDeNegocio";
            lbUnidadesDeNegocio.Size = new Size(73, 30);
            lbUnidadesDeNegocio.TabIndex = 18;
            lbUnidadesDeNegocio.TextClick += new FilterButton.TextClickHandler(lbUnidadesDeNegocio_TextClick);
            lbUnidadesDeNegocio.CloseIconClick += new FilterButton.CloseIconClickHandler(lbUnidadesDeNegocio_CloseIconClick);
            //
            // btAdicionarFiltro
            //
            btAdicionarFiltro.Anchor = AnchorStyles.Left;
            btAdicionarFiltro.AutoSize = true;
            btAdicionarFiltro.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btAdicionarFiltro.FlatAppearance.BorderSize = 0;
            btAdicionarFiltro.FlatStyle = FlatStyle.Flat;
            btAdicionarFiltro.Image = Properties.Resources.filter;
            btAdicionarFiltro.Location = new Point(222, 4);
            btAdicionarFiltro.Name = "btAdicionarFiltro";
            btAdicionarFiltro.Size = new Size(22, 22);
            btAdicionarFiltro.TabIndex = 1;
            btAdicionarFiltro.UseVisualStyleBackColor = true;
            btAdicionarFiltro.Click += new EventHandler(btAdicionarFiltro_Click);
            //
            // panelBotoesDoFiltro
            //
            panelBotoesDoFiltro.Anchor = AnchorStyles.Left;
            panelBotoesDoFiltro.AutoSize = true;
            panelBotoesDoFiltro.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelBotoesDoFiltro.Controls.Add(btAplicarFiltro);
            panelBotoesDoFiltro.Controls.Add(btCancelarFiltro);
            panelBotoesDoFiltro.Location = new Point(247, 0);
            panelBotoesDoFiltro.Margin = new Padding(0);
            panelBotoesDoFiltro.Name = "panelBotoesDoFiltro";
            panelBotoesDoFiltro.Size = new Size(117, 29);
            panelBotoesDoFiltro.TabIndex = 4;
            panelBotoesDoFiltro.WrapContents = false;
            //
            // btAplicarFiltro
            //
            btAplicarFiltro.BackColor = SystemColors.MenuHighlight;
            btAplicarFiltro.FlatStyle = FlatStyle.Flat;
            btAplicarFiltro.ForeColor = Color.White;
            btAplicarFiltro.Location = new Point(3, 3);
            btAplicarFiltro.Margin = new Padding(3, 3, 1, 3);
            btAplicarFiltro.Name = "btAplicarFiltro";
            btAplicarFiltro.Size = new Size(49, 23);
            btAplicarFiltro.TabIndex = 0;
            btAplicarFiltro.Text = "Ok";
            btAplicarFiltro.UseVisualStyleBackColor = false;
            btAplicarFiltro.Click += new EventHandler(btAplicarFiltro_Click);
            //
            // btCancelarFiltro
            //
            btCancelarFiltro.BackColor = SystemColors.MenuHighlight;
            btCancelarFiltro.FlatStyle = FlatStyle.Flat;
            btCancelarFiltro.ForeColor = Color.White;
            btCancelarFiltro.Location = new Point(54, 3);
            btCancelarFiltro.Margin = new Padding(1, 3, 3, 3);
            btCancelarFiltro.Name = "btCancelarFiltro";
            btCancelarFiltro.Size = new Size(60, 23);
            btCancelarFiltro.TabIndex = 1;
            btCancelarFiltro.Text = "Cancelar";
            btCancelarFiltro.UseVisualStyleBackColor = false;
            btCancelarFiltro.Click += new EventHandler(btCancelarFiltro_Click);
            //
            // tbLocalizar
            //
            tbLocalizar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbLocalizar.Location = new Point(721, 15);
            tbLocalizar.Margin = new Padding(3, 3, 0, 3);
            tbLocalizar.Name = "tbLocalizar";
            tbLocalizar.Size = new Size(261, 21);
            tbLocalizar.TabIndex = 17;
            tbLocalizar.TabStop = false;
            tbLocalizar.TextChanged += new EventHandler(tbLocalizar_TextChanged);
            tbLocalizar.KeyDown += new KeyEventHandler(tbLocalizar_KeyDown);
            //
            // timer
            //
            timer.Interval = 700;
            timer.Tick += new EventHandler(timer_Tick);
            //
            // mnFiltros
            //
            mnFiltros.ImageScalingSize = new Size(20, 20);
            mnFiltros.Items.AddRange(new ToolStripItem[] {
                miCategorias,
                miTiposDeManutencao,
                miUnidadesDeNegocio});
            mnFiltros.Name = "mnAcoes";
            mnFiltros.Size = new Size(189, 70);
            mnFiltros.ItemClicked += new ToolStripItemClickedEventHandler(mnFiltros_ItemClicked);
            //
            // miCategorias
            //
            miCategorias.Name = "miCategorias";
            miCategorias.Size = new Size(188, 22);
            miCategorias.Text = "Categorias";
            //
            // miTiposDeManutencao
            //
            miTiposDeManutencao.Name = "miTiposDeManutencao";
            miTiposDeManutencao.Size = new Size(188, 22);
            miTiposDeManutencao.Text = "Tipos de manutenção";
            //
            // miUnidadesDeNegocio
            //
            miUnidadesDeNegocio.Name = "miUnidadesDeNegocio";
            miUnidadesDeNegocio.Size = new Size(188, 22);
            miUnidadesDeNegocio.Text = "Unidades de negócio";
            //
            // RegrasDeManutencaoView
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 634);
            this.Controls.Add(layoutPanel);
            this.Controls.Add(tbLocalizar);
            this.Controls.Add(toolBar);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "RegrasDeManutencaoView";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "232 - Regras de manutenção";
            this.Load += new EventHandler(view_Load);
            this.KeyDown += new KeyEventHandler(view_KeyDown);
            ((ISupportInitialize)grid).EndInit();
            ((ISupportInitialize)bindingSource).EndInit();
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            panelFiltros.ResumeLayout(false);
            panelFiltros.PerformLayout();
            panelBotoesDoFiltro.ResumeLayout(false);
            mnFiltros.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Componentes gerados
    }
}
