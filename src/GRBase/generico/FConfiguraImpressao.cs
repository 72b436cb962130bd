/*
 * A fixed dialog with paper (A4, Carta, Ofício; A4 by default) and orientation (Retrato, Paisagem;
 * Paisagem by default) combos that are public. OK and Cancel set DialogResult, and callers read
 * each combo's SelectedIndex.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GRBase.generico
{
    /// <summary>
    /// Papel e orientação da impressão em PDF; a ordem dos papéis é a que PdfBuilder.Build lê em SelectedIndex.
    /// </summary>
    public class FConfiguraImpressao : Form
    {
        public ComboBox cbPapel;
        public ComboBox cbOrientacao;
        private Label lbPapel;
        private Label lbOrientacao;
        private Button btOk;
        private Button btCancelar;

        public FConfiguraImpressao()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbPapel = new System.Windows.Forms.Label();
            this.cbPapel = new System.Windows.Forms.ComboBox();
            this.lbOrientacao = new System.Windows.Forms.Label();
            this.cbOrientacao = new System.Windows.Forms.ComboBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbPapel
            // 
            this.lbPapel.AutoSize = true;
            this.lbPapel.Location = new Point(12, 15);
            this.lbPapel.Name = "lbPapel";
            this.lbPapel.Text = "Papel:";
            // 
            // cbPapel
            // 
            this.cbPapel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPapel.Items.AddRange(new object[] { "A4", "Carta", "Ofício" });
            this.cbPapel.Location = new Point(90, 12);
            this.cbPapel.Name = "cbPapel";
            this.cbPapel.Size = new Size(150, 21);
            this.cbPapel.SelectedIndex = 0;
            this.cbPapel.TabIndex = 0;
            // 
            // lbOrientacao
            // 
            this.lbOrientacao.AutoSize = true;
            this.lbOrientacao.Location = new Point(12, 42);
            this.lbOrientacao.Name = "lbOrientacao";
            this.lbOrientacao.Text = "Orientação:";
            // 
            // cbOrientacao
            // 
            this.cbOrientacao.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOrientacao.Items.AddRange(new object[] { "Retrato", "Paisagem" });
            this.cbOrientacao.Location = new Point(90, 39);
            this.cbOrientacao.Name = "cbOrientacao";
            this.cbOrientacao.Size = new Size(150, 21);
            this.cbOrientacao.SelectedIndex = 1;
            this.cbOrientacao.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Location = new Point(84, 75);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(75, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.Location = new Point(165, 75);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(75, 23);
            this.btCancelar.TabIndex = 3;
            this.btCancelar.Text = "Cancelar";
            // 
            // FConfiguraImpressao
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new Size(254, 110);
            this.Controls.Add(this.lbPapel);
            this.Controls.Add(this.cbPapel);
            this.Controls.Add(this.lbOrientacao);
            this.Controls.Add(this.cbOrientacao);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancelar);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FConfiguraImpressao";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configurar impressão";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
