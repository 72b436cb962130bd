using System.Windows.Forms;
using DataTransfer.DTO;

namespace BriviRix.Views
{
    public class HistoricoDeHorimetroOdometroView : Form
    {
        private DataGridView grid;
        private DataGridViewTextBoxColumn Data;
        private DataGridViewTextBoxColumn HorimetroOdometro;
        private DataGridViewTextBoxColumn Origem;
        private Button btFechar;

        public HistoricoDeHorimetroOdometroView(HistoricoDeHorimetroOdometroDTO historico)
        {
            InitializeComponent();

            Text = $"Histórico de horímetro/odômetro - {historico.CodigoDeFrota} {historico.Descricao}";
            HorimetroOdometro.HeaderText = historico.UnidadeDeTrabalho == "Km" ? "Odômetro (Km)" : "Horímetro (Horas)";
            grid.DataSource = historico.Leituras;
        }

        private void InitializeComponent()
        {
            this.grid = new System.Windows.Forms.DataGridView();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HorimetroOdometro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Origem = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.HorimetroOdometro,
            this.Origem});
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(460, 260);
            this.grid.TabIndex = 0;
            // 
            // Data
            // 
            this.Data.DataPropertyName = "Data";
            this.Data.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            // 
            // HorimetroOdometro
            // 
            this.HorimetroOdometro.DataPropertyName = "HorimetroOdometro";
            this.HorimetroOdometro.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.HorimetroOdometro.DefaultCellStyle.Format = "#,##0.0";
            this.HorimetroOdometro.Name = "HorimetroOdometro";
            this.HorimetroOdometro.Width = 130;
            // 
            // Origem
            // 
            this.Origem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Origem.DataPropertyName = "Origem";
            this.Origem.HeaderText = "Origem";
            this.Origem.Name = "Origem";
            // 
            // btFechar
            // 
            this.btFechar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btFechar.Location = new System.Drawing.Point(397, 282);
            this.btFechar.Name = "btFechar";
            this.btFechar.Size = new System.Drawing.Size(75, 23);
            this.btFechar.TabIndex = 1;
            this.btFechar.Text = "Fechar";
            // 
            // HistoricoDeHorimetroOdometroView
            // 
            this.CancelButton = this.btFechar;
            this.ClientSize = new System.Drawing.Size(484, 317);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btFechar);
            this.MinimizeBox = false;
            this.Name = "HistoricoDeHorimetroOdometroView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
