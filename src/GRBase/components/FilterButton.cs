/*
 * A bordered strip that does not wrap and holds two labels: clicking the text label raises
 * TextClick, and clicking the "×" label raises CloseIconClick. Both events pass the FilterButton
 * as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GRBase.components
{
    /// <summary>
    /// Etiqueta de um filtro em uso: o texto (Text, um Label que aceita DataBindings) abre a seleção do filtro,
    /// o "×" o retira.
    /// </summary>
    public class FilterButton : FlowLayoutPanel
    {
        public delegate void TextClickHandler(object sender, EventArgs e);

        public delegate void CloseIconClickHandler(object sender, EventArgs e);

        public event TextClickHandler TextClick;

        public event CloseIconClickHandler CloseIconClick;

        private readonly Label lbFechar;

        /// <summary>
        /// Hides Control.Text behind a Label so that callers bind and style the label; the panel's
        /// own text is still reachable through base.Text.
        /// </summary>
        public new Label Text { get; }

        public FilterButton()
        {
            Text = new Label
            {
                AutoSize = true,
                Cursor = Cursors.Hand,
                Margin = new Padding(4, 7, 0, 7)
            };
            // The sender is replaced with this, so handlers receive the FilterButton and not the
            // inner label.
            Text.Click += (sender, e) => TextClick?.Invoke(this, e);

            lbFechar = new Label
            {
                AutoSize = true,
                Cursor = Cursors.Hand,
                ForeColor = Color.DimGray,
                Margin = new Padding(2, 7, 4, 7),
                Text = "×"
            };
            lbFechar.Click += (sender, e) => CloseIconClick?.Invoke(this, e);

            Controls.Add(Text);
            Controls.Add(lbFechar);
            BorderStyle = BorderStyle.FixedSingle;
            WrapContents = false;
        }
    }
}
