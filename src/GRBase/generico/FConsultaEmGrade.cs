/*
 * A read-only grid dialog that selects full rows. AutoGenerateColumns is off, so only the columns
 * passed in are shown over dados. Fechar or Escape closes it with Cancel.
 */
using System.Windows.Forms;

namespace GRBase.generico
{
    /// <summary>
    /// Consulta de uma lista numa grade somente leitura, com as colunas dadas.
    /// </summary>
    public class FConsultaEmGrade : Form
    {
        protected DataGridView grid;
        protected Button btFechar;

        public FConsultaEmGrade(string titulo, object dados, params DataGridViewColumn[] colunas)
        {
            InitializeComponent();

            // Name is taken from the runtime type, so each subclass gets its own name.
            Name = GetType().Name;
            Text = titulo;
            grid.Columns.AddRange(colunas);
            grid.DataSource = dados;
        }

        private void InitializeComponent()
        {
            this.grid = new System.Windows.Forms.DataGridView();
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
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(520, 260);
            this.grid.TabIndex = 0;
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
            // FConsultaEmGrade
            // 
            this.CancelButton = this.btFechar;
            this.ClientSize = new System.Drawing.Size(544, 317);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btFechar);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
