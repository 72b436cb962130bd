using System;
using System.Windows.Forms;
using GRBase.Interfaces;

namespace GRBase
{
    /// <summary>
    /// Cursor e mensagens para os view models das telas WPF, pelo WinForms (a janela principal é WinForms).
    /// </summary>
    public class ViewServices : IViewServices
    {
        public void ShowWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void ShowDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
        }

        public void ShowError(Exception ex)
        {
            Cursor.Current = Cursors.Default;
            MessageBox.Show(ex.Message, "BriviRix", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
