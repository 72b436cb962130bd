using System.Windows.Forms;

namespace GRBase.components
{
    /// <summary>
    /// Campo de data digitada como dd/MM/yyyy; a caixa de texto (TextBox) é a que se liga por DataBindings.
    /// </summary>
    public class DateTextBox : UserControl
    {
        public TextBox TextBox { get; }

        public DateTextBox()
        {
            TextBox = new TextBox { Dock = DockStyle.Fill, MaxLength = 10 };
            TextBox.KeyPress += (sender, e) => e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '/');

            Controls.Add(TextBox);
            Height = TextBox.Height;
        }
    }
}
