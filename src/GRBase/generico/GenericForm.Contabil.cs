using System.Windows.Forms;
using DataTransfer.DTO;
using GRBase.selecao.Views;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        public ContaContabilDTO SelecionaContaContabil(bool isMostrarContasInativas)
        {
            using (var view = new SelecaoDeContaContabilView(isMostrarContasInativas))
            {
                return view.ShowDialog() == DialogResult.OK ? view.ContaSelecionada : null;
            }
        }

        public CentroDeCustoDTO SelecionaCentroDeCusto()
        {
            using (var view = new SelecaoDeCentroDeCustoView())
            {
                return view.ShowDialog() == DialogResult.OK ? view.CentroDeCustoSelecionado : null;
            }
        }

        public void ApresentaLancamentoContabil(LancamentoContabilDTO lancamento)
        {
            using (var view = new FLancamentoContabil(lancamento))
            {
                view.ShowDialog();
            }
        }
    }
}
