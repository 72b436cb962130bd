/*
 * Pick-one dialog that loads its rows through a supplied function when it opens, narrows them as
 * the search text changes, and closes with OK only when a row is current. Subclasses provide the
 * title, the loader and the grid columns; the chosen row is read back through Selecionado after
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Type;

namespace GRBase.selecao.Views
{
    /// <summary>
    /// Escolha de um item de uma lista carregada do servidor, com busca; OK só fecha com um item escolhido.
    /// </summary>
    public class SelecaoView<T> : Form where T : class
    {
        /// <summary>
        /// Called once, on Load, not at construction.
        /// </summary>
        private readonly Func<IEnumerable<T>> carrega;
        private readonly ExtendedBindingList<T> itens = new ExtendedBindingList<T>();

        protected Label lbLocalizar;
        protected TextBox tbLocalizar;
        protected DataGridView grid;
        protected Button btOk;
        protected Button btCancelar;

        protected SelecaoView(string titulo, Func<IEnumerable<T>> carrega, params DataGridViewColumn[] colunas)
        {
            this.carrega = carrega;
            InitializeComponent();

            // The concrete subclass's type name becomes the form's Name.
            Name = GetType().Name;
            Text = titulo;
            grid.Columns.AddRange(colunas);
        }

        /// <summary>
        /// The bound item of the current row, or null when no row is current.
        /// </summary>
        protected T Selecionado => grid.CurrentRow?.DataBoundItem as T;

        private void view_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // If loading throws, the message is shown and the dialog stays open with an empty
                // grid.
                itens.Replace(carrega());
                grid.DataSource = itens;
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
            // Each keystroke reruns the search over the loaded items.
            itens.Search(tbLocalizar.Text);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // btOk has no DialogResult of its own, so OK, Enter and a cell double-click all come
            // here and close the dialog only when a row is current.
            if (Selecionado != null)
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
            // SelecaoView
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
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.view_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
