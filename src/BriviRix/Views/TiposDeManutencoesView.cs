/*
 * MDI child that lists maintenance types in a read-only grid. Every toolbar button, shortcut key
 * and double-click goes to TiposDeManutencoesViewModel, together with the selected row index. The
 * view model calls back through ITiposDeManutencoesView, where EditaTipoDeManutencao opens the
 * modal TipoDeManutencaoView and reports whether it ended with OK. On Load the grid is bound to
 * the view model's list, and Incluir, Alterar and Excluir are shown or hidden by permission.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriviRix.Interfaces;
using BriviRix.ViewModels;
using DataTransfer.DTO;
using GRBase.generico;

namespace BriviRix.Views
{
    public class TiposDeManutencoesView : GenericFormChild, ITiposDeManutencoesView
    {
        #region Variaveis

        private readonly TiposDeManutencoesViewModel viewModel;
        #endregion Variaveis

        #region Componentes

        private IContainer components;
        private ToolStrip toolBar;
        private ToolStripButton btIncluir;
        private ToolStripButton btAlterar;
        private ToolStripButton btExcluir;
        private ToolStripButton btConsultar;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btAtualizar;
        private DataGridView grid;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn Descricao;
        private DataGridViewTextBoxColumn Situacao;
        #endregion Componentes

        #region Construtor
        public TiposDeManutencoesView()
        {
            InitializeComponent();
            viewModel = new TiposDeManutencoesViewModel(this);
        }
        #endregion Construtor

        #region Inicializações
        public override void AtribuiDataSources()
        {
            grid.DataSource = viewModel.Tipos;
        }

        public override void AtribuiPermissoes()
        {
            // Consultar and Atualizar have no permission check here and stay visible.
            btIncluir.Visible = viewModel.IsInclusaoPermitida;
            btAlterar.Visible = viewModel.IsAlteracaoPermitida;
            btExcluir.Visible = viewModel.IsExclusaoPermitida;
        }
        #endregion Inicializações

        #region Eventos

        /// <summary>
        /// The dialog is disposed when the using block ends. Any result other than DialogResult.OK,
        /// such as Cancel or the close box, returns false.
        /// </summary>
        public bool EditaTipoDeManutencao(TipoDeManutencaoDTO tipoDeManutencao, bool isModoConsulta)
        {
            using (var view = new TipoDeManutencaoView(tipoDeManutencao, isModoConsulta))
            {
                return view.ShowDialog() == DialogResult.OK;
            }
        }

        private void view_Load(object sender, EventArgs e)
        {
            AtribuiDataSources();
            AtribuiPermissoes();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while the grid has focus. Shortcuts
        /// call the same click handlers the toolbar uses, and Escape closes this child.
        /// </summary>
        private void view_KeyDown(object sender, KeyEventArgs e)
        {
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

        /// <summary>
        /// A double-click opens the row for editing when alteration is permitted, and read-only
        /// otherwise.
        /// </summary>
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (viewModel.IsAlteracaoPermitida)
            {
                btAlterar_Click(sender, e);
            }
            else
            {
                btConsultar_Click(sender, e);
            }
        }

        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting is left to the view model and uses the column's bound property name, such as
            // "Descricao", not its header text.
            viewModel.Ordena(grid.Columns[e.ColumnIndex].DataPropertyName);
        }

        private void btIncluir_Click(object sender, EventArgs e)
        {
            viewModel.Inclui();
        }

        private void btAlterar_Click(object sender, EventArgs e)
        {
            viewModel.Altera(indiceSelecionado());
        }

        private void btExcluir_Click(object sender, EventArgs e)
        {
            viewModel.Exclui(indiceSelecionado());
        }

        private void btConsultar_Click(object sender, EventArgs e)
        {
            viewModel.Consulta(indiceSelecionado());
        }

        private void btAtualizar_Click(object sender, EventArgs e)
        {
            viewModel.Atualiza();
        }

        private int indiceSelecionado()
        {
            // When there is no current row, for example in an empty grid, -1 is passed to the view
            // model as the index.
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.btIncluir = new System.Windows.Forms.ToolStripButton();
            this.btAlterar = new System.Windows.Forms.ToolStripButton();
            this.btExcluir = new System.Windows.Forms.ToolStripButton();
            this.btConsultar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btAtualizar = new System.Windows.Forms.ToolStripButton();
            this.grid = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Situacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolBar.SuspendLayout();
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
            // btAtualizar
            // 
            this.btAtualizar.Image = global::BriviRix.Properties.Resources.atualizar;
            this.btAtualizar.Name = "btAtualizar";
            this.btAtualizar.Text = "Atualizar";
            this.btAtualizar.ToolTipText = "Atualizar (F5)";
            this.btAtualizar.Click += new System.EventHandler(this.btAtualizar_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Descricao,
            this.Situacao});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.TabIndex = 1;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Código";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Width = 70;
            // 
            // Descricao
            // 
            this.Descricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Descricao.DataPropertyName = "Descricao";
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.Name = "Descricao";
            this.Descricao.ReadOnly = true;
            // 
            // Situacao
            // 
            this.Situacao.DataPropertyName = "Situacao";
            this.Situacao.HeaderText = "Situação";
            this.Situacao.Name = "Situacao";
            this.Situacao.ReadOnly = true;
            // 
            // TiposDeManutencoesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.toolBar);
            this.KeyPreview = true;
            this.Name = "TiposDeManutencoesView";
            this.Text = "Tipos de manutenção";
            this.Load += new System.EventHandler(this.view_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.view_KeyDown);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion InitializeComponent
    }
}
