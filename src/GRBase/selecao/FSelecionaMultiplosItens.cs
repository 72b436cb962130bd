/*
 * Shows a checkbox list built from itens and returns the ids of the checked entries. Boxes are
 * added in the order of itens, so a checked index maps straight back to itens[i]. When the choice
 * is mandatory, OK is enabled only while at least one box is checked, and each check change
 * recomputes that.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Domain.selectable;

namespace GRBase.selecao
{
    /// <summary>
    /// Lista de marcar; quando a seleção é obrigatória, Ok só se habilita com ao menos um item marcado.
    /// </summary>
    public class FSelecionaMultiplosItens : Form
    {
        private readonly SelectableList itens;
        private readonly bool isObrigatorio;

        private CheckedListBox lista;
        private Button btOk;
        private Button btCancelar;

        public List<int> Selecionados
        {
            // Relies on lista holding one entry per item of itens, in the same order.
            get { return lista.CheckedIndices.Cast<int>().Select(i => itens[i].Id).ToList(); }
        }

        public FSelecionaMultiplosItens(string titulo, SelectableList itens, List<int> selecionados, bool isObrigatorio)
        {
            this.itens = itens;
            this.isObrigatorio = isObrigatorio;

            InitializeComponent();

            Text = titulo;

            foreach (var item in itens)
            {
                // An item starts checked if it is already Selected or its id is in selecionados; a
                // null selecionados counts as no extra ids.
                lista.Items.Add(item.Caption, item.Selected || (selecionados?.Contains(item.Id) ?? false));
            }

            // Sets OK's initial state from the final checked count.
            habilitaOk(lista.CheckedItems.Count);
        }

        private void lista_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so the pending change is added to the old
            // count; for example, unchecking the only checked box gives 1 + 0 - 1 = 0.
            var marcados = lista.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0);
            habilitaOk(marcados);
        }

        private void habilitaOk(int marcados)
        {
            // With isObrigatorio false, OK is always enabled.
            btOk.Enabled = !isObrigatorio || marcados > 0;
        }

        private void InitializeComponent()
        {
            this.lista = new System.Windows.Forms.CheckedListBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lista
            // 
            this.lista.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lista.CheckOnClick = true;
            this.lista.IntegralHeight = false;
            this.lista.Location = new Point(12, 12);
            this.lista.Name = "lista";
            this.lista.Size = new Size(320, 260);
            this.lista.TabIndex = 0;
            this.lista.ItemCheck += new ItemCheckEventHandler(this.lista_ItemCheck);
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
            // FSelecionaMultiplosItens
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new Size(344, 317);
            this.Controls.Add(this.lista);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancelar);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FSelecionaMultiplosItens";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
