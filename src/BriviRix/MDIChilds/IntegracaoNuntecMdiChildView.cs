/*
 * Shows the Nuntec WPF panel inside this MDI child once the form loads and feeds the Localizar box
 * text to the panel's view model as search text.
 */
using System;
using System.Windows.Forms;

namespace BriviRix.MDIChilds
{
    using GRBase.generico;
    using GRBase;
    using DataTransfer.DTO;
    using UserControls;
    using Interfaces;
    using PdfUtility;

    public partial class IntegracaoNuntecMdiChildView : GenericFormChild
    {
        public IntegracaoNuntecMdiChildView()
        {
            this.InitializeComponent();
        }

        private void view_Load(object sender, EventArgs e)
        {
            var userControl = new IntegracaoNuntecUserControl(this.Handle);
            elementHost.Child = userControl;
            elementHost.Visible = true;
            elementHost.SendToBack();
            // The DataContext must implement ISearchable, or this cast throws on every keystroke.
            tbLocalizar.TextChanged += (s, a) => ((GRBase.Interfaces.ISearchable)userControl.DataContext).TextToSearch = tbLocalizar.Text;
        }
    }
}
