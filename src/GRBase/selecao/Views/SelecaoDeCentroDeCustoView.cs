using System;
using System.Linq;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.classes;
using Infra.Type;
using WebserviceClients.Services;

namespace GRBase.selecao.Views
{
    /// <summary>
    /// Escolha de um centro de custos, com busca; OK devolve CentroDeCustoSelecionado.
    /// </summary>
    public class SelecaoDeCentroDeCustoView : Form
    {
        private readonly ExtendedBindingList<CentroDeCustoDTO> centros = new ExtendedBindingList<CentroDeCustoDTO>();

        private Label lbLocalizar;
        private TextBox tbLocalizar;
        private DataGridView grid;
        private Button btOk;
        private Button btCancelar;

        public SelecaoDeCentroDeCustoView()
        {
            InitializeComponent();
        }

        public CentroDeCustoDTO CentroDeCustoSelecionado => grid.CurrentRow?.DataBoundItem as CentroDeCustoDTO;

        private void view_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                centros.Replace(ContabilidadeGerencial.ListaCentrosDeCustos(Login.SessionId).OrderBy(c => c.Nome));
                grid.DataSource = centros;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void tbLocalizar_TextChanged(object sender, EventArgs e)
        {
            centros.Search(tbLocalizar.Text);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            if (CentroDeCustoSelecionado != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.lbLocalizar = new System.Windows.Forms.Label();
            this.tbLocalizar = new System.Windows.Forms.TextBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLocalizar
            // 
            this.lbLocalizar.AutoSize = true;
            this.lbLocalizar.Location = new System.Drawing.Point(12, 15);
            this.lbLocalizar.Name = "lbLocalizar";
            this.lbLocalizar.Text = "Localizar:";
            // 
            // tbLocalizar
            // 
            this.tbLocalizar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbLocalizar.Location = new System.Drawing.Point(80, 12);
            this.tbLocalizar.Name = "tbLocalizar";
            this.tbLocalizar.Size = new System.Drawing.Size(412, 20);
            this.tbLocalizar.TabIndex = 0;
            this.tbLocalizar.TextChanged += new System.EventHandler(this.tbLocalizar_TextChanged);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grid.AutoGenerateColumns = false;
            this.grid.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "Id", DataPropertyName = "Id", HeaderText = "Código", Width = 60 });
            this.grid.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "Nome", DataPropertyName = "Nome", HeaderText = "Nome", AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill });
            this.grid.Location = new System.Drawing.Point(12, 40);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(480, 280);
            this.grid.TabIndex = 1;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler((s, e) => this.btOk_Click(s, e));
            // 
            // btOk
            // 
            this.btOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btOk.Location = new System.Drawing.Point(336, 330);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(417, 330);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 3;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // SelecaoDeCentroDeCustoView
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(504, 365);
            this.Controls.Add(this.lbLocalizar);
            this.Controls.Add(this.tbLocalizar);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancelar);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "SelecaoDeCentroDeCustoView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seleção de centro de custos";
            this.Load += new System.EventHandler(this.view_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
