/*
 * Lets the user pick one item from a bound list, by OK or by double-clicking. The caller reads
 * Selecionado after the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;
using Domain.selectable;

namespace GRBase.selecao
{
    /// <summary>
    /// Escolha de um item de uma lista (duplo clique ou OK).
    /// </summary>
    public class FSelecionaItem : Form
    {
        private ListBox lista;
        private Button btOk;
        private Button btCancelar;

        public SelectableItem Selecionado
        {
            // Null when nothing is selected.
            get { return lista.SelectedItem as SelectableItem; }
        }

        public FSelecionaItem(string titulo, SelectableList itens)
        {
            InitializeComponent();

            Text = titulo;
            // Each item is shown by its Caption property.
            lista.DisplayMember = "Caption";
            lista.DataSource = itens;
        }

        private void lista_DoubleClick(object sender, System.EventArgs e)
        {
            // A double click only accepts when an item is selected; PerformClick closes through
            // btOk's DialogResult of OK.
            if (Selecionado != null)
            {
                btOk.PerformClick();
            }
        }

        private void InitializeComponent()
        {
            this.lista = new System.Windows.Forms.ListBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lista
            // 
            this.lista.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lista.IntegralHeight = false;
            this.lista.Location = new Point(12, 12);
            this.lista.Name = "lista";
            this.lista.Size = new Size(320, 260);
            this.lista.TabIndex = 0;
            this.lista.DoubleClick += new System.EventHandler(this.lista_DoubleClick);
            // 
            // btOk
            // 
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Location = new Point(176, 282);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(75, 23);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "OK";
            // 
            // btCancelar
            // 
            this.btCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.Location = new Point(257, 282);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(75, 23);
            this.btCancelar.TabIndex = 2;
            this.btCancelar.Text = "Cancelar";
            // 
            // FSelecionaItem
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new Size(344, 317);
            this.Controls.Add(this.lista);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancelar);
            this.MinimizeBox = false;
            this.Name = "FSelecionaItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
