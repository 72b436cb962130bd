/*
 * Lets the user show or hide a grid's columns and reorder them. A working list, ordem, mirrors the
 * checkbox list index for index, and moves are applied to both. The grid's live column collection
 * is changed only when OK is pressed; the result is then saved under the form's name, and Cancel
 * leaves the grid untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Facilities.classes;

namespace GRBase.selecao
{
    /// <summary>
    /// Escolha das colunas visíveis de uma grade e de sua ordem; Ok as aplica à grade e as guarda
    /// como preferência do usuário para a tela.
    /// </summary>
    public class FSelecionaColunas : Form
    {
        private readonly string nomeDoForm;
        /// <summary>
        /// The grid's own column collection; OK edits its columns in place.
        /// </summary>
        private readonly DataGridViewColumnCollection colunas;
        /// <summary>
        /// Columns in the order being edited; position i always matches item i of lista, which
        /// Selecionados-style reads by index depend on.
        /// </summary>
        private readonly List<DataGridViewColumn> ordem;

        private CheckedListBox lista;
        private Button btParaCima;
        private Button btParaBaixo;
        private Button btOk;
        private Button btCancelar;

        public FSelecionaColunas(string nomeDoForm, DataGridViewColumnCollection colunas)
        {
            this.nomeDoForm = nomeDoForm;
            this.colunas = colunas;

            InitializeComponent();

            // Sorted by DisplayIndex rather than collection order, so the list opens in the order
            // the user currently sees.
            ordem = colunas.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();

            foreach (var coluna in ordem)
            {
                lista.Items.Add(titulo(coluna), coluna.Visible);
            }
        }

        private static string titulo(DataGridViewColumn coluna)
        {
            // Multi-line headers are shown on one line in the list.
            return coluna.HeaderText.Replace('\n', ' ');
        }

        private void move(int deslocamento)
        {
            var indice = lista.SelectedIndex;
            var destino = indice + deslocamento;

            // No selection, or moving past either end, does nothing; for example, moving the first
            // item up gives destino -1 and returns.
            if (indice < 0 || destino < 0 || destino >= ordem.Count)
            {
                return;
            }

            var coluna = ordem[indice];
            var isMarcada = lista.GetItemChecked(indice);

            ordem.RemoveAt(indice);
            ordem.Insert(destino, coluna);
            // The list item is removed and reinserted to stay aligned with ordem; it comes back
            // unchecked, hence the saved check state is restored.
            lista.Items.RemoveAt(indice);
            lista.Items.Insert(destino, titulo(coluna));
            lista.SetItemChecked(destino, isMarcada);
            // Keeping the moved item selected lets repeated clicks keep moving the same column.
            lista.SelectedIndex = destino;
        }

        private void btParaCima_Click(object sender, EventArgs e)
        {
            move(-1);
        }

        private void btParaBaixo_Click(object sender, EventArgs e)
        {
            move(1);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Assigning DisplayIndex in ascending order leaves each column at its list position
            // even as the grid shifts the others.
            for (var i = 0; i < ordem.Count; i++)
            {
                ordem[i].Visible = lista.GetItemChecked(i);
                ordem[i].DisplayIndex = i;
            }

            PreferenciasDeColunasCache.SalvaPreferencias(nomeDoForm, colunas);

            // btOk has no DialogResult of its own, so the dialog closes here, after the grid has
            // been updated and saved.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lista = new System.Windows.Forms.CheckedListBox();
            this.btParaCima = new System.Windows.Forms.Button();
            this.btParaBaixo = new System.Windows.Forms.Button();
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
            this.lista.Size = new Size(260, 300);
            this.lista.TabIndex = 0;
            // 
            // btParaCima
            // 
            this.btParaCima.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btParaCima.Location = new Point(278, 12);
            this.btParaCima.Name = "btParaCima";
            this.btParaCima.Size = new Size(75, 23);
            this.btParaCima.TabIndex = 1;
            this.btParaCima.Text = "Para cima";
            this.btParaCima.Click += new EventHandler(this.btParaCima_Click);
            // 
            // btParaBaixo
            // 
            this.btParaBaixo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btParaBaixo.Location = new Point(278, 41);
            this.btParaBaixo.Name = "btParaBaixo";
            this.btParaBaixo.Size = new Size(75, 23);
            this.btParaBaixo.TabIndex = 2;
            this.btParaBaixo.Text = "Para baixo";
            this.btParaBaixo.Click += new EventHandler(this.btParaBaixo_Click);
            // 
            // btOk
            // 
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.Location = new Point(197, 322);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(75, 23);
            this.btOk.TabIndex = 3;
            this.btOk.Text = "OK";
            this.btOk.Click += new EventHandler(this.btOk_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.Location = new Point(278, 322);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(75, 23);
            this.btCancelar.TabIndex = 4;
            this.btCancelar.Text = "Cancelar";
            // 
            // FSelecionaColunas
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new Size(365, 357);
            this.Controls.Add(this.lista);
            this.Controls.Add(this.btParaCima);
            this.Controls.Add(this.btParaBaixo);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancelar);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSelecionaColunas";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Selecionar colunas";
            this.ResumeLayout(false);
        }
    }
}
