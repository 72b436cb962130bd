/*
 * Typing in the TextBox filters DataSource into opcoes and shows the matches in a ListBox placed
 * on the owning form just below the box. If DataSource is null, DataSourceNeeded is raised first.
 * The arrow keys move the highlight, Enter or a click picks an item, and Escape or leaving the box
 * closes the list. Picking an item writes its description into the box, sets SelectedId and moves
 * focus to NextControl. opcoes and the ListBox items stay index-aligned, and escolhe relies on
 * that. isMostrandoEscolha stops the list from reopening while the code itself rewrites the text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infra.Type;
using Presentation.Infra.Lookup;

namespace GRBase.components
{
    /// <summary>
    /// Escolha de um item de uma lista digitando parte de sua descrição: a lista das opções que a contêm
    /// abre sob a caixa de texto; Enter ou clique escolhe, e SelectedId passa a ser o id da escolhida.
    /// </summary>
    public class LookupTextBox : UserControl
    {
        public delegate void DataSourceNeededHandler(EventArgs e);

        public event DataSourceNeededHandler DataSourceNeeded;

        public event EventHandler SelectedIdChanged;

        private readonly ListBox lista;
        private List<LookupItem> opcoes = new List<LookupItem>();
        private int? selectedId;
        private bool isMostrandoEscolha;

        public TextBox TextBox { get; }

        public ExtendedBindingList<LookupItem> DataSource { get; set; }

        public bool IsIdVisible { get; set; }

        public bool IsNullableId { get; set; }

        public int LookupHeight { get; set; } = 150;

        public Control NextControl { get; set; }

        public int? SelectedId
        {
            get { return selectedId; }
            set
            {
                // Assigning the same value raises no SelectedIdChanged.
                if (selectedId == value)
                {
                    return;
                }

                selectedId = value;
                SelectedIdChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public LookupTextBox()
        {
            TextBox = new TextBox { Dock = DockStyle.Fill };
            TextBox.TextChanged += textBox_TextChanged;
            TextBox.KeyDown += textBox_KeyDown;
            TextBox.Leave += textBox_Leave;

            lista = new ListBox { IntegralHeight = false, Visible = false };
            lista.MouseClick += (sender, e) => escolhe();

            Controls.Add(TextBox);
            Height = TextBox.Height;
        }

        /// <summary>
        /// These keys are handled at command-key level so that, while the list is open, Enter and
        /// Escape act on the list instead of reaching the form's accept or cancel button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && lista.Visible)
            {
                escolhe();
                return true;
            }

            if (keyData == Keys.Escape && lista.Visible)
            {
                fecha();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Only typing by the user opens the list; text changes made while the box is
            // unfocused, or by the code itself, do not.
            if (TextBox.Focused && !isMostrandoEscolha)
            {
                abre();
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                case Keys.Up:
                    if (!lista.Visible)
                    {
                        abre();
                    }
                    if (lista.Items.Count > 0)
                    {
                        // The index is clamped to the list: with 5 items and SelectedIndex 4, Down
                        // gives 5, which becomes 4; with nothing selected (-1), Up gives -2, which
                        // becomes 0.
                        var indice = lista.SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                        lista.SelectedIndex = Math.Max(0, Math.Min(lista.Items.Count - 1, indice));
                    }
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    if (!lista.Visible)
                    {
                        // With the list closed, Enter filters first, so it picks the first match
                        // of the current text without showing the list.
                        filtra();
                    }
                    escolhe();
                    e.Handled = true;
                    break;
            }
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            // When focus has moved into the list, it stays open so the list's click can still pick
            // an item.
            if (lista.Focused)
            {
                return;
            }

            fecha();
        }

        private void filtra()
        {
            if (DataSource == null)
            {
                DataSourceNeeded?.Invoke(EventArgs.Empty);
            }

            var texto = TextBox.Text.Trim();
            var comparacao = CultureInfo.CurrentCulture.CompareInfo;

            // An empty text keeps every item; otherwise an item matches if its description
            // contains the text, ignoring case and accents, or if its id equals the text. For
            // example, "joao" matches "João Silva", and "12" matches id 12 as well as any
            // description containing "12".
            opcoes = (DataSource ?? Enumerable.Empty<LookupItem>())
                .Where(o => texto.Length == 0
                    || comparacao.IndexOf(o.Descricao ?? string.Empty, texto, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0
                    || o.Id.ToString() == texto)
                .ToList();

            lista.BeginUpdate();
            lista.Items.Clear();
            // Items are added in opcoes order, so a list index is also an index into opcoes.
            lista.Items.AddRange(opcoes.Select(o => (object)(IsIdVisible ? $"{o.Id} - {o.Descricao}" : o.Descricao)).ToArray());
            lista.EndUpdate();

            if (opcoes.Count > 0)
            {
                lista.SelectedIndex = 0;
            }
        }

        private void abre()
        {
            filtra();

            var form = FindForm();

            if (form == null)
            {
                return;
            }

            // The list is added to the form once, which lets it extend past this control's own
            // bounds.
            if (lista.Parent != form)
            {
                form.Controls.Add(lista);
            }

            // The text box's bottom-left corner is converted from screen to form coordinates; the
            // list gets the box's width and a height of LookupHeight.
            lista.Bounds = new Rectangle(form.PointToClient(TextBox.PointToScreen(new Point(0, TextBox.Height))), new Size(TextBox.Width, LookupHeight));
            lista.Visible = true;
            lista.BringToFront();
        }

        private void fecha()
        {
            lista.Visible = false;

            // Volta a mostrar a descrição da opção escolhida, e não o texto digitado.
            isMostrandoEscolha = true;
            TextBox.DataBindings["Text"]?.ReadValue();
            isMostrandoEscolha = false;
        }

        private void escolhe()
        {
            var indice = lista.SelectedIndex;

            // Without a valid highlight the current SelectedId stays, except that clearing the
            // text clears it when IsNullableId is set.
            if (indice < 0 || indice >= opcoes.Count)
            {
                if (IsNullableId && TextBox.Text.Trim().Length == 0)
                {
                    SelectedId = null;
                }

                fecha();
                return;
            }

            var opcao = opcoes[indice];
            // The flag keeps the TextChanged raised by the next line from reopening the list.
            isMostrandoEscolha = true;
            TextBox.Text = opcao.Descricao;
            SelectedId = opcao.Id;
            isMostrandoEscolha = false;
            fecha();
            NextControl?.Focus();
        }
    }
}
