using System;
using System.Windows.Forms;

namespace BriviRix.MDIChilds
{
    using IxsaVan.generico;
    using IxsaVan;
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
        }
    }
}
