/*
 * Shows the fuel refuelings in a read-only grid bound to a view model, which it creates with
 * itself as the callback view. Toolbar buttons, shortcut keys, the filter panel and the search box
 * only forward to the view model, passing the grid's current row index where a record is involved.
 * The view model calls back through EditaAbastecimento and ApresentaHistoricoHorimetro to open
 * modal dialogs. On load the Filtrar menu is built from the grid columns, then data sources,
 * bindings and permissions are assigned in that order.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BriviRix.HelperComponents;
using BriviRix.Interfaces;
using BriviRix.ViewModels;
using DataTransfer.DTO;
using Facilities.classes;
using GRBase.components;
using GRBase.generico;

namespace BriviRix.Views
{
    public class AbastecimentosDeCombustiveisView : GenericFormChild, IAbastecimentosDeCombutiveisView
    {
        #region Variaveis

        /// <summary>
        /// Holds the list, filters and permissions; every handler below delegates to it rather than
        /// reading grid data itself.
        /// </summary>
        private readonly AbastecimentosDeCombustiveisViewModel viewModel;
        #endregion Variaveis

        #region Componentes

        private IContainer components;
        private ToolStrip toolBar;
        private ToolStripButton btIncluir;
        private ToolStripButton btAlterar;
        private ToolStripButton btExcluir;
        private ToolStripButton btConsultar;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btConsultarLog;
        private ToolStripButton btLancamentoContabil;
        private ToolStripButton btHistoricoHorimetro;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton btFiltrar;
        private ToolStripButton btAtualizar;
        private Panel panelFiltro;
        private Label lbPeriodo;
        private DateTextBox tbDataInicial;
        private Label lbA;
        private DateTextBox tbDataFinal;
        private Button btOk;
        private Label lbLocalizar;
        private TextBox tbLocalizar;
        private DataGridView grid;
        #endregion Componentes

        #region Construtor
        public AbastecimentosDeCombustiveisView()
        {
            InitializeComponent();
            // Created after InitializeComponent and given this form, so it can call back through
            // IAbastecimentosDeCombutiveisView.
            viewModel = new AbastecimentosDeCombustiveisViewModel(this);
        }
        #endregion Construtor

        #region Inicializações
        public override void AtribuiDataSources()
        {
            grid.DataSource = viewModel.Abastecimentos;
        }

        public override void AtribuiDataBindings()
        {
            // Binds the DateTextBox's inner TextBox with formatting on, and pushes each change
            // into the view model as it happens rather than on validation.
            tbDataInicial.TextBox.DataBindings.Add("Text", viewModel, "DataInicial", true, DataSourceUpdateMode.OnPropertyChanged);
            tbDataFinal.TextBox.DataBindings.Add("Text", viewModel, "DataFinal", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void AtribuiPermissoes()
        {
            btIncluir.Visible = viewModel.IsInclusaoPermitida;
            btAlterar.Visible = viewModel.IsAlteracaoPermitida;
            btExcluir.Visible = viewModel.IsExclusaoPermitida;
        }
        #endregion Inicializações

        #region IAbastecimentosDeCombutiveisView
        /// <summary>
        /// The using block disposes the dialog once it closes; true is returned only when it closes
        /// with OK.
        /// </summary>
        public bool EditaAbastecimento(AbastecimentoDeCombustivelDTO abastecimento, bool consultando)
        {
            using (var view = new AbastecimentoDeCombustivelView(abastecimento, consultando))
            {
                return view.ShowDialog() == DialogResult.OK;
            }
        }

        public void ApresentaHistoricoHorimetro(HistoricoDeHorimetroOdometroDTO historico)
        {
            using (var view = new HistoricoDeHorimetroOdometroView(historico))
            {
                view.ShowDialog();
            }
        }
        #endregion IAbastecimentosDeCombutiveisView

        #region Eventos

        /// <summary>
        /// Adds one Filtrar item per grid column, with the header as its text and the property name
        /// in Tag; the drop-down handlers read that Tag back.
        /// </summary>
        private void view_Load(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn coluna in grid.Columns)
            {
                btFiltrar.DropDownItems.Add(coluna.HeaderText).Tag = coluna.DataPropertyName;
            }

            AtribuiDataSources();
            AtribuiDataBindings();
            AtribuiPermissoes();
        }

        private void view_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first, so this early return keeps Insert, Delete
            // and the other shortcuts working as plain editing keys while typing in the search or
            // date boxes.
            if (tbLocalizar.Focused || tbDataInicial.TextBox.Focused || tbDataFinal.TextBox.Focused)
            {
                return;
            }

            switch (e.KeyCode)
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
                    btExcluir_Click(btExcluir, e);
                    break;
                case Keys.Escape:
                    Close();
                    break;
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btAlterar_Click(sender, e);
        }

        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorts by the clicked column's property name, not its header text.
            viewModel.Ordena(grid.Columns[e.ColumnIndex].DataPropertyName);
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Bolds the last row only: with 5 rows, row index 4. With no rows the check never
            // matches.
            if (e.RowIndex == grid.Rows.Count - 1)
            {
                e.CellStyle.Font = Fontes.Bold;
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            viewModel.AplicaFiltros();
        }

        private void tbLocalizar_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke updates the search text in the view model.
            viewModel.TextoParaBusca = tbLocalizar.Text;
        }

        private void btIncluir_Click(object sender, EventArgs e)
        {
            viewModel.IncluiAbastecimento();
        }

        private void btAlterar_Click(object sender, EventArgs e)
        {
            viewModel.AlteraAbastecimento(indiceSelecionado());
        }

        private void btExcluir_Click(object sender, EventArgs e)
        {
            viewModel.ExcluiAbastecimento(indiceSelecionado());
        }

        private void btConsultar_Click(object sender, EventArgs e)
        {
            viewModel.ConsultaAbastecimento(indiceSelecionado());
        }

        private void btConsultarLog_Click(object sender, EventArgs e)
        {
            viewModel.ConsultaLog(indiceSelecionado());
        }

        private void btLancamentoContabil_Click(object sender, EventArgs e)
        {
            viewModel.ConsultaLancamentoContabil(indiceSelecionado());
        }

        private void btHistoricoHorimetro_Click(object sender, EventArgs e)
        {
            viewModel.ConsultaHistoricoHorimetro(indiceSelecionado());
        }

        private void btFiltrar_DropDownOpening(object sender, EventArgs e)
        {
            // Before the menu shows, puts the filter image on each column item whose property has
            // an active filter and clears it on the rest.
            foreach (var item in btFiltrar.DropDownItems.Cast<ToolStripItem>())
            {
                item.Image = viewModel.FiltroAtivado(item.Tag as string) ? Properties.Resources.filter : null;
            }
        }

        private void btFiltrar_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            viewModel.Filtra(e.ClickedItem.Tag as string);
        }

        private void btAtualizar_Click(object sender, EventArgs e)
        {
            viewModel.Atualiza();
        }

        private int indiceSelecionado()
        {
            // Returns -1 when there is no current row, such as on an empty grid, and the view
            // model receives that -1.
            return grid.CurrentRow?.Index ?? -1;
        }
        #endregion Eventos

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Controls are added grid, panel, toolbar; WinForms docks from the last added inward, so
        /// the toolbar sits at the top, the filter panel below it and the grid fills the rest. Each
        /// column comes from DataGridFacilities.Coluna with a property name, header, width and an
        /// optional format string.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.btIncluir = new System.Windows.Forms.ToolStripButton();
            this.btAlterar = new System.Windows.Forms.ToolStripButton();
            this.btExcluir = new System.Windows.Forms.ToolStripButton();
            this.btConsultar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btConsultarLog = new System.Windows.Forms.ToolStripButton();
            this.btLancamentoContabil = new System.Windows.Forms.ToolStripButton();
            this.btHistoricoHorimetro = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btFiltrar = new System.Windows.Forms.ToolStripDropDownButton();
            this.btAtualizar = new System.Windows.Forms.ToolStripButton();
            this.panelFiltro = new System.Windows.Forms.Panel();
            this.lbPeriodo = new System.Windows.Forms.Label();
            this.tbDataInicial = new GRBase.components.DateTextBox();
            this.lbA = new System.Windows.Forms.Label();
            this.tbDataFinal = new GRBase.components.DateTextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.lbLocalizar = new System.Windows.Forms.Label();
            this.tbLocalizar = new System.Windows.Forms.TextBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.toolBar.SuspendLayout();
            this.panelFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btIncluir,
            this.btAlterar,
            this.btExcluir,
            this.btConsultar,
            this.toolStripSeparator1,
            this.btConsultarLog,
            this.btLancamentoContabil,
            this.btHistoricoHorimetro,
            this.toolStripSeparator2,
            this.btFiltrar,
            this.btAtualizar});
            this.toolBar.Name = "toolBar";
            this.toolBar.TabIndex = 0;
            // 
            // btIncluir
            // 
            this.btIncluir.Image = global::BriviRix.Properties.Resources.page_white_add;
            this.btIncluir.Name = "btIncluir";
            this.btIncluir.Text = "Incluir";
            this.btIncluir.ToolTipText = "Incluir (Insert)";
            this.btIncluir.Click += new System.EventHandler(this.btIncluir_Click);
            // 
            // btAlterar
            // 
            this.btAlterar.Image = global::BriviRix.Properties.Resources.page_white_edit;
            this.btAlterar.Name = "btAlterar";
            this.btAlterar.Text = "Alterar";
            this.btAlterar.ToolTipText = "Alterar (F2)";
            this.btAlterar.Click += new System.EventHandler(this.btAlterar_Click);
            // 
            // btExcluir
            // 
            this.btExcluir.Image = global::BriviRix.Properties.Resources.page_white_delete;
            this.btExcluir.Name = "btExcluir";
            this.btExcluir.Text = "Excluir";
            this.btExcluir.ToolTipText = "Excluir (Delete)";
            this.btExcluir.Click += new System.EventHandler(this.btExcluir_Click);
            // 
            // btConsultar
            // 
            this.btConsultar.Image = global::BriviRix.Properties.Resources.page_white_find;
            this.btConsultar.Name = "btConsultar";
            this.btConsultar.Text = "Consultar";
            this.btConsultar.Click += new System.EventHandler(this.btConsultar_Click);
            // 
            // btConsultarLog
            // 
            this.btConsultarLog.Image = global::BriviRix.Properties.Resources.script;
            this.btConsultarLog.Name = "btConsultarLog";
            this.btConsultarLog.Text = "Consultar log";
            this.btConsultarLog.Click += new System.EventHandler(this.btConsultarLog_Click);
            // 
            // btLancamentoContabil
            // 
            this.btLancamentoContabil.Image = global::BriviRix.Properties.Resources.lista;
            this.btLancamentoContabil.Name = "btLancamentoContabil";
            this.btLancamentoContabil.Text = "Lançamento contábil";
            this.btLancamentoContabil.Click += new System.EventHandler(this.btLancamentoContabil_Click);
            // 
            // btHistoricoHorimetro
            // 
            this.btHistoricoHorimetro.Image = global::BriviRix.Properties.Resources.speedometer;
            this.btHistoricoHorimetro.Name = "btHistoricoHorimetro";
            this.btHistoricoHorimetro.Text = "Histórico de horímetro";
            this.btHistoricoHorimetro.Click += new System.EventHandler(this.btHistoricoHorimetro_Click);
            // 
            // btFiltrar
            // 
            this.btFiltrar.Image = global::BriviRix.Properties.Resources.filter;
            this.btFiltrar.Name = "btFiltrar";
            this.btFiltrar.Text = "Filtrar";
            this.btFiltrar.DropDownOpening += new System.EventHandler(this.btFiltrar_DropDownOpening);
            this.btFiltrar.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.btFiltrar_DropDownItemClicked);
            // 
            // btAtualizar
            // 
            this.btAtualizar.Image = global::BriviRix.Properties.Resources.atualizar;
            this.btAtualizar.Name = "btAtualizar";
            this.btAtualizar.Text = "Atualizar";
            this.btAtualizar.ToolTipText = "Atualizar (F5)";
            this.btAtualizar.Click += new System.EventHandler(this.btAtualizar_Click);
            // 
            // panelFiltro
            // 
            this.panelFiltro.Controls.Add(this.lbPeriodo);
            this.panelFiltro.Controls.Add(this.tbDataInicial);
            this.panelFiltro.Controls.Add(this.lbA);
            this.panelFiltro.Controls.Add(this.tbDataFinal);
            this.panelFiltro.Controls.Add(this.btOk);
            this.panelFiltro.Controls.Add(this.lbLocalizar);
            this.panelFiltro.Controls.Add(this.tbLocalizar);
            this.panelFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiltro.Name = "panelFiltro";
            this.panelFiltro.Size = new System.Drawing.Size(960, 34);
            this.panelFiltro.TabIndex = 1;
            // 
            // lbPeriodo
            // 
            this.lbPeriodo.AutoSize = true;
            this.lbPeriodo.Location = new System.Drawing.Point(8, 10);
            this.lbPeriodo.Name = "lbPeriodo";
            this.lbPeriodo.Text = "Período:";
            // 
            // tbDataInicial
            // 
            this.tbDataInicial.Location = new System.Drawing.Point(60, 6);
            this.tbDataInicial.Name = "tbDataInicial";
            this.tbDataInicial.Size = new System.Drawing.Size(80, 20);
            this.tbDataInicial.TabIndex = 0;
            // 
            // lbA
            // 
            this.lbA.AutoSize = true;
            this.lbA.Location = new System.Drawing.Point(145, 10);
            this.lbA.Name = "lbA";
            this.lbA.Text = "a";
            // 
            // tbDataFinal
            // 
            this.tbDataFinal.Location = new System.Drawing.Point(160, 6);
            this.tbDataFinal.Name = "tbDataFinal";
            this.tbDataFinal.Size = new System.Drawing.Size(80, 20);
            this.tbDataFinal.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(246, 5);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(40, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "Ok";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // lbLocalizar
            // 
            this.lbLocalizar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbLocalizar.AutoSize = true;
            this.lbLocalizar.Location = new System.Drawing.Point(680, 10);
            this.lbLocalizar.Name = "lbLocalizar";
            this.lbLocalizar.Text = "Localizar:";
            // 
            // tbLocalizar
            // 
            this.tbLocalizar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tbLocalizar.Location = new System.Drawing.Point(740, 6);
            this.tbLocalizar.Name = "tbLocalizar";
            this.tbLocalizar.Size = new System.Drawing.Size(210, 20);
            this.tbLocalizar.TabIndex = 3;
            this.tbLocalizar.TextChanged += new System.EventHandler(this.tbLocalizar_TextChanged);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            DataGridFacilities.Coluna("Id", "Código", 60),
            DataGridFacilities.Coluna("DataReferencia", "Data", 75, "dd/MM/yyyy"),
            DataGridFacilities.Coluna("CodigoDeFrota", "Frota", 60),
            DataGridFacilities.Coluna("Placa", "Placa", 70),
            DataGridFacilities.Coluna("DescricaoDoItemDeImobilizado", "Veículo/máquina", 180),
            DataGridFacilities.Coluna("HorimetroOdometro", "Horímetro/odômetro", 90, "#,##0.0"),
            DataGridFacilities.Coluna("NomeDoItemDeEstoque", "Combustível", 120),
            DataGridFacilities.Coluna("Quantidade", "Quantidade", 80, "#,##0.00"),
            DataGridFacilities.Coluna("CustoMedio", "Custo médio", 75, "#,##0.00##"),
            DataGridFacilities.Coluna("ValorTotal", "Valor total", 85, "#,##0.00"),
            DataGridFacilities.Coluna("NomeDoLocalDeArmazenagem", "Local de armazenagem", 130),
            DataGridFacilities.Coluna("NomeDaOperacao", "Operação", 120),
            DataGridFacilities.Coluna("NomeDoOperador", "Operador", 120),
            DataGridFacilities.Coluna("NomeDaFazenda", "Fazenda", 120),
            DataGridFacilities.Coluna("NomeDoCentroDeCusto", "Centro de custos", 120),
            DataGridFacilities.Coluna("AnoFormatado", "Ano", 70)});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.TabIndex = 2;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
            // 
            // AbastecimentosDeCombustiveisView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 480);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panelFiltro);
            this.Controls.Add(this.toolBar);
            this.KeyPreview = true;
            this.Name = "AbastecimentosDeCombustiveisView";
            this.Text = "Abastecimentos de combustíveis";
            this.Load += new System.EventHandler(this.view_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.view_KeyDown);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.panelFiltro.ResumeLayout(false);
            this.panelFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion InitializeComponent
    }
}
