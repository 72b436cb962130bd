/*
 * Hands periodo to the period dialog and reports true only when that dialog closes with OK.
 */
using System.Windows.Forms;
using DataTransfer.DTO;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        public bool EditaPeriodo(BasicPeriodoDTO periodo)
        {
            using (var dialogo = new FEditaPeriodo(periodo))
            {
                return dialogo.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
