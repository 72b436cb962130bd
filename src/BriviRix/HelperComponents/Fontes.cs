using System.Drawing;

namespace BriviRix.HelperComponents
{
    /// <summary>
    /// Fontes das grades dos relatórios (a negrito destaca a linha de totais).
    /// </summary>
    public static class Fontes
    {
        public static readonly Font Bold = new Font("Tahoma", 8.25F, FontStyle.Bold);
    }
}
