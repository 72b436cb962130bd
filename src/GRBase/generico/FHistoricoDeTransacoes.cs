using System.Collections.Generic;
using System.Windows.Forms;
using DataTransfer.DTO;

namespace GRBase.generico
{
    /// <summary>
    /// Lista as transações que o servidor registrou para um registro: quando, quem e o quê.
    /// </summary>
    public class FHistoricoDeTransacoes : Form
    {
        private DataGridView grid;
        private DataGridViewTextBoxColumn Data;
        private DataGridViewTextBoxColumn Usuario;
        private DataGridViewTextBoxColumn Descricao;
        private Button btFechar;

        public FHistoricoDeTransacoes(string descricao, List<HistoricoDeTransacaoDTO> transacoes)
        {
            InitializeComponent();

            Text = "Histórico de transações - " + descricao;
            grid.DataSource = transacoes;
        }

        private void InitializeComponent()
        {
            this.grid = new System.Windows.Forms.DataGridView();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btFechar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Data,
            this.Usuario,
            this.Descricao});
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(520, 260);
            this.grid.TabIndex = 0;
            // 
            // Data
            // 
            this.Data.DataPropertyName = "Data";
            this.Data.DefaultCellStyle.Format = "dd/MM/yyyy HH:mm:ss";
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.Width = 130;
            // 
            // Usuario
            // 
            this.Usuario.DataPropertyName = "Usuario";
            this.Usuario.HeaderText = "Usuário";
            this.Usuario.Name = "Usuario";
            this.Usuario.Width = 150;
            // 
            // Descricao
            // 
            this.Descricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Descricao.DataPropertyName = "Descricao";
            this.Descricao.HeaderText = "Transação";
            this.Descricao.Name = "Descricao";
            // 
            // btFechar
            // 
            this.btFechar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btFechar.Location = new System.Drawing.Point(457, 282);
            this.btFechar.Name = "btFechar";
            this.btFechar.Size = new System.Drawing.Size(75, 23);
            this.btFechar.TabIndex = 1;
            this.btFechar.Text = "Fechar";
            // 
            // FHistoricoDeTransacoes
            // 
            this.CancelButton = this.btFechar;
            this.ClientSize = new System.Drawing.Size(544, 317);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btFechar);
            this.MinimizeBox = false;
            this.Name = "FHistoricoDeTransacoes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
