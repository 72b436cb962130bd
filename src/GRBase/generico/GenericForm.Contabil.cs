/*
 * Opens the accounting dialogs for the views: two pick-lists that return the chosen account or
 * cost centre, or null on cancel, and a grid of an entry's partidas. Each dialog sits in a using
 * block, so it is disposed right after its result is read.
 */
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.classes;
using GRBase.selecao.Views;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        public ContaContabilDTO SelecionaContaContabil(bool isMostrarContasInativas)
        {
            using (var view = new SelecaoDeContaContabilView(isMostrarContasInativas))
            {
                // The selection is read before the using block disposes the view; any result other
                // than OK gives null.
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
            // The title shows the date as day/month/year; debit and credit columns use thousands
            // separators and two decimals.
            using (var view = new FConsultaEmGrade($"Lançamento contábil - {lancamento.Data:dd/MM/yyyy} - {lancamento.Historico}", lancamento.Partidas,
                DataGridFacilities.Coluna("Classificacao", "Classificação", 90),
                DataGridFacilities.Coluna("NomeDaConta", "Conta"),
                DataGridFacilities.Coluna("NomeDoCentroDeCusto", "Centro de custos", 130),
                DataGridFacilities.Coluna("Debito", "Débito", 90, "#,##0.00"),
                DataGridFacilities.Coluna("Credito", "Crédito", 90, "#,##0.00")))
            {
                view.ShowDialog();
            }
        }
    }
}
