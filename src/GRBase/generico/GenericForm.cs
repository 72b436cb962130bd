using System;
using System.Windows.Forms;

namespace GRBase.generico
{
    /// <summary>
    /// Base comum das telas (GenericFormChild) e dos diálogos (GenericFormModal):
    /// implementa o que os view models pedem à view através de IView.
    /// </summary>
    public partial class GenericForm : Form, IView
    {
        public void showWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void showDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
        }

        public void showMessage(Exception ex)
        {
            Cursor.Current = Cursors.Default;
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public bool Confirma(string mensagem)
        {
            return MessageBox.Show(mensagem, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void Fecha(bool ok)
        {
            DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        public virtual void AtribuiDataSources()
        {
        }

        public virtual void AtribuiDataBindings()
        {
        }
    }
}
