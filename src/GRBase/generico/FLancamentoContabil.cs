using System.Windows.Forms;
using DataTransfer.DTO;

namespace GRBase.generico
{
    /// <summary>
    /// Mostra um lançamento contábil: data, histórico e as partidas de débito e crédito.
    /// </summary>
    public class FLancamentoContabil : Form
    {
        private Label lbHistorico;
        private DataGridView grid;
        private DataGridViewTextBoxColumn Classificacao;
        private DataGridViewTextBoxColumn NomeDaConta;
        private DataGridViewTextBoxColumn NomeDoCentroDeCusto;
        private DataGridViewTextBoxColumn Debito;
        private DataGridViewTextBoxColumn Credito;
        private Button btFechar;

        public FLancamentoContabil(LancamentoContabilDTO lancamento)
        {
            InitializeComponent();

            lbHistorico.Text = $"{lancamento.Data:dd/MM/yyyy} - {lancamento.Historico}";
            grid.DataSource = lancamento.Partidas;
        }

        private void InitializeComponent()
        {
            this.lbHistorico = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.Classificacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeDaConta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeDoCentroDeCusto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Debito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Credito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btFechar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // lbHistorico
            // 
            this.lbHistorico.AutoSize = true;
            this.lbHistorico.Location = new System.Drawing.Point(12, 12);
            this.lbHistorico.Name = "lbHistorico";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Classificacao,
            this.NomeDaConta,
            this.NomeDoCentroDeCusto,
            this.Debito,
            this.Credito});
            this.grid.Location = new System.Drawing.Point(12, 36);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(620, 160);
            this.grid.TabIndex = 0;
            // 
            // Classificacao
            // 
            this.Classificacao.DataPropertyName = "Classificacao";
            this.Classificacao.HeaderText = "Classificação";
            this.Classificacao.Name = "Classificacao";
            this.Classificacao.Width = 90;
            // 
            // NomeDaConta
            // 
            this.NomeDaConta.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NomeDaConta.DataPropertyName = "NomeDaConta";
            this.NomeDaConta.HeaderText = "Conta";
            this.NomeDaConta.Name = "NomeDaConta";
            // 
            // NomeDoCentroDeCusto
            // 
            this.NomeDoCentroDeCusto.DataPropertyName = "NomeDoCentroDeCusto";
            this.NomeDoCentroDeCusto.HeaderText = "Centro de custos";
            this.NomeDoCentroDeCusto.Name = "NomeDoCentroDeCusto";
            this.NomeDoCentroDeCusto.Width = 130;
            // 
            // Debito
            // 
            this.Debito.DataPropertyName = "Debito";
            this.Debito.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Debito.DefaultCellStyle.Format = "#,##0.00";
            this.Debito.HeaderText = "Débito";
            this.Debito.Name = "Debito";
            this.Debito.Width = 90;
            // 
            // Credito
            // 
            this.Credito.DataPropertyName = "Credito";
            this.Credito.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Credito.DefaultCellStyle.Format = "#,##0.00";
            this.Credito.HeaderText = "Crédito";
            this.Credito.Name = "Credito";
            this.Credito.Width = 90;
            // 
            // btFechar
            // 
            this.btFechar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btFechar.Location = new System.Drawing.Point(557, 206);
            this.btFechar.Name = "btFechar";
            this.btFechar.Size = new System.Drawing.Size(75, 23);
            this.btFechar.TabIndex = 1;
            this.btFechar.Text = "Fechar";
            // 
            // FLancamentoContabil
            // 
            this.CancelButton = this.btFechar;
            this.ClientSize = new System.Drawing.Size(644, 241);
            this.Controls.Add(this.lbHistorico);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btFechar);
            this.MinimizeBox = false;
            this.Name = "FLancamentoContabil";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lançamento contábil";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
