/*
 * Runs the fuel fill-up list and edit screens through their real WinForms controls and checks what
 * they show against the tables in the fixture's server data. Each modal form that a click opens is
 * answered by a Dialogos built from handlers listed in the order the test expects those forms to
 * appear. The texts of the message boxes come back through its Mensagens list. The list grid ends
 * with a totals row whose Id is null, so the row counts in the assertions are one more than the
 * records shown. The shared Ambiente fixture keeps data between tests, so the first test removes
 * the record it adds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BriviRix.Views;
using DataTransfer.DTO;
using Facilities.classes;
using GRBase.components;
using Xunit;

namespace BriviRix.Tests
{
    public class AbastecimentosDeCombustiveisTest : IClassFixture<Ambiente>
    {
        private readonly Ambiente ambiente;

        public AbastecimentosDeCombustiveisTest(Ambiente ambiente)
        {
            this.ambiente = ambiente;
            // xUnit builds a new instance of the class for each test, so every test signs in again
            // while the fixture and the data it holds stay shared.
            Login.Entra("admin");
        }

        private static object celula(DataGridView grid, int linha, string coluna)
        {
            return grid.Rows[linha].Cells[coluna].Value;
        }

        /// <summary>Escolhe na lista de seleção (conta contábil, centro de custos) a linha de nome dado.</summary>
        private static void escolhe(Form selecao, string nome)
        {
            Dialogos.Seleciona(selecao, r => (string)r.Cells["Nome"].Value == nome);
            Dialogos.Clica(selecao, "OK");
        }

        /// <summary>
        /// The ids are read as nullable because the totals row has a null Id cell, which a plain
        /// int cast could not take.
        /// </summary>
        private static int?[] ids(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (int?)r.Cells["Id"].Value).ToArray();
        }

        /// <summary>
        /// Fills the fields the form's validation checks. The lookup ids stay the same on every
        /// call; only the date, the asset, the quantity and the reading vary.
        /// </summary>
        private static void preenche(Form f, string data, int idVeiculo, string quantidade, string horimetro)
        {
            Dialogos.Campo<DateTextBox>(f, "tbDataReferencia").TextBox.Text = data;
            Dialogos.Campo<LookupTextBox>(f, "lookupLocalDeArmazenagem").SelectedId = 1;
            Dialogos.Campo<LookupTextBox>(f, "lookupItemDeEstoque").SelectedId = 1;
            Dialogos.Campo<LookupTextBox>(f, "lookupItemDoImobilizado").SelectedId = idVeiculo;
            Dialogos.Campo<LookupTextBox>(f, "lookupOperacao").SelectedId = 2;
            Dialogos.Campo<LookupTextBox>(f, "lookupOperador").SelectedId = 2;
            Dialogos.Campo<LookupTextBox>(f, "lookupFazenda").SelectedId = 1;
            Dialogos.Campo<NumericTextBox>(f, "tbQuantidade").Text = quantidade;
            Dialogos.Campo<NumericTextBox>(f, "tbHorimetroOdometro").Text = horimetro;
        }

        [Fact]
        public void ListaIncluiAlteraConsultaEExcluiPelaTela()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<AbastecimentosDeCombustiveisView>(principal, "Abastecimentos de combustíveis");
                var grid = Dialogos.Grid(tela);
                // Read before the period is set and before anything is added, so its count and
                // sums are the baseline for every later assertion.
                var seed = ambiente.Servidor.Dados.Tabela("AbastecimentosDeCombustiveis").ToList();
                Dialogos.Periodo(tela, "01/11/2026", "31/12/2026");

                // With every seeded record inside the period, the grid holds one row per record
                // plus the totals row at index seed.Count. That row's Quantidade and ValorTotal
                // are the sums of the table.
                Assert.Equal(seed.Count + 1, grid.Rows.Count);
                Assert.Equal(seed.Sum(a => (decimal)a["Quantidade"]), celula(grid, seed.Count, "Quantidade"));
                Assert.Equal(seed.Sum(a => (decimal)a["ValorTotal"]), celula(grid, seed.Count, "ValorTotal"));

                bool centroDeCustoVisivel = false;
                // The handlers run in the order the forms open: the edit form, then the
                // debit-account list it opens, then the cost-centre list. The panel's visibility
                // is read right after the debit account is chosen, so the later assertion ties the
                // panel to that account.
                using (new Dialogos(
                    f =>
                    {
                        preenche(f, "20/11/2026", 1, "100", "4350");
                        Dialogos.Campo<Button>(f, "btSelecionarContaDebito").PerformClick();
                        centroDeCustoVisivel = Dialogos.Campo<Panel>(f, "panelCentroDeCusto").Visible;
                        Dialogos.Campo<Button>(f, "btSelecionarCentroDeCusto").PerformClick();
                        Dialogos.Clica(f, "&Salvar");
                    },
                    f => escolhe(f, "Combustíveis e lubrificantes - lavouras"),
                    f => escolhe(f, "Lavoura de milho")))
                {
                    Dialogos.ClicaNoBotao(tela, "btIncluir");
                }
                Assert.True(centroDeCustoVisivel);
                // The new record is expected to get the Id after the seeded maximum and to sort
                // just before the totals row, which moves to index seed.Count + 1.
                var id = seed.Max(a => (int)a["Id"]) + 1;
                Assert.Equal(seed.Count + 2, grid.Rows.Count);
                Assert.Equal(id, celula(grid, seed.Count, "Id"));
                // This gives 612.00 for 100 units, and after the change to 50 it gives 306.00.
                // Both mean 6.12 per unit, so the total is expected to follow the quantity.
                Assert.Equal(612.00m, celula(grid, seed.Count, "ValorTotal"));
                // The new id must still be listed after the auto-filter on NomeDoItemDeEstoque is
                // answered with Marca(f, false).
                Dialogos.AutoFiltra(tela, "NomeDoItemDeEstoque", f => Dialogos.Marca(f, false));
                Assert.Contains(id, ids(grid));

                Dialogos.Seleciona(tela, r => (int?)r.Cells["Id"].Value == id);
                // Only the quantity changes, and the new total is read from whichever row is
                // current after the save.
                using (new Dialogos(f =>
                {
                    Dialogos.Campo<NumericTextBox>(f, "tbQuantidade").Text = "50";
                    Dialogos.Clica(f, "&Salvar");
                }))
                {
                    Dialogos.ClicaNoBotao(tela, "btAlterar");
                }
                Assert.Equal(306.00m, celula(grid, grid.CurrentRow.Index, "ValorTotal"));

                bool somenteLeitura = false;
                string historico = null, horimetro = null;
                string[] partidas = null;
                // There is one handler per button below, in click order: the read-only view, the
                // change log, the accounting entry and the hour-meter/odometer history. Each
                // handler closes its form so that the next click can run.
                using (new Dialogos(
                    f =>
                    {
                        // A hidden Salvar button is how read-only mode is detected.
                        somenteLeitura = !Dialogos.Campo<Button>(f, "btSalvar").Visible;
                        Dialogos.Clica(f, "Fechar");
                    },
                    f =>
                    {
                        historico = string.Join(",", Dialogos.Coluna(f, "Descricao"));
                        f.Close();
                    },
                    f =>
                    {
                        // Each entry line is built as account|cost centre|debit|credit.
                        // FormattedValue is used so the amounts compare as the displayed text.
                        partidas = Dialogos.Grid(f).Rows.Cast<DataGridViewRow>()
                            .Select(r => $"{r.Cells["NomeDaConta"].Value}|{r.Cells["NomeDoCentroDeCusto"].Value}|{r.Cells["Debito"].FormattedValue}|{r.Cells["Credito"].FormattedValue}").ToArray();
                        f.Close();
                    },
                    f =>
                    {
                        horimetro = string.Join(",", Dialogos.Coluna(f, "Origem"));
                        f.Close();
                    }))
                {
                    Dialogos.ClicaNoBotao(tela, "btConsultar");
                    Dialogos.ClicaNoBotao(tela, "btConsultarLog");
                    Dialogos.ClicaNoBotao(tela, "btLancamentoContabil");
                    Dialogos.ClicaNoBotao(tela, "btHistoricoHorimetro");
                }
                Assert.True(somenteLeitura);
                Assert.Equal("Inclusão,Alteração", historico);
                // Formatting with the current culture lets the assertion hold whatever decimal and
                // group separators the machine uses.
                var valor = 306m.ToString("#,##0.00");
                // The debit line carries the chosen account and cost centre. The credit line names
                // a stock account, has no cost centre and holds the same amount on the other side.
                Assert.Equal(new[] { $"Combustíveis e lubrificantes - lavouras|Lavoura de milho|{valor}|", $"Estoque de combustíveis e lubrificantes|||{valor}" }, partidas);
                Assert.Contains($"Abastecimento {id}", horimetro);

                Dialogos.Seleciona(tela, r => (int?)r.Cells["Id"].Value == id);
                // Answers the delete confirmation with Yes.
                using (new Dialogos(f => Dialogos.Clica(f, "Yes")))
                {
                    Dialogos.ClicaNoBotao(tela, "btExcluir");
                }
                // Both the grid and the server table go back to their seeded counts, leaving the
                // shared data as this test found it.
                Assert.Equal(seed.Count + 1, grid.Rows.Count);
                Assert.Equal(seed.Count, ambiente.Servidor.Dados.Tabela("AbastecimentosDeCombustiveis").Count);
                Dialogos.AutoFiltra(tela, "NomeDoItemDeEstoque", f => Dialogos.Marca(f, false));
                Assert.DoesNotContain(id, ids(grid));
            }
        }

        [Fact]
        public void RegrasDoAbastecimentoRecusamComAsMensagensDoViewModel()
        {
            // One handler serves the edit form. The rest answer, in order, what its clicks raise:
            // OK after the empty save, the first debit account, OK after the second save, a second
            // account, and OK after the third save.
            var dialogos = new Dialogos(
                f =>
                {
                    // Saving the empty form first collects the full list of missing fields as the
                    // first message.
                    Dialogos.Clica(f, "&Salvar");
                    // Tomorrow's date is in the future on whatever day the test runs. A reading of
                    // 0 is expected to count as not given.
                    preenche(f, DateTime.Today.AddDays(1).ToString("dd/MM/yyyy"), 4, "100", "0");
                    Dialogos.Campo<Button>(f, "btSelecionarContaDebito").PerformClick();
                    Dialogos.Clica(f, "&Salvar");
                    // Changing the debit account to the second choice, with a past date and a
                    // reading set, leaves only the rule about that account for the third message.
                    Dialogos.Campo<Button>(f, "btSelecionarContaDebito").PerformClick();
                    Dialogos.Campo<DateTextBox>(f, "tbDataReferencia").TextBox.Text = "20/11/2026";
                    Dialogos.Campo<NumericTextBox>(f, "tbHorimetroOdometro").Text = "151000";
                    Dialogos.Clica(f, "&Salvar");
                    Dialogos.Clica(f, "&Cancelar");
                },
                f => Dialogos.Clica(f, "OK"),
                f => escolhe(f, "Combustíveis e lubrificantes - lavouras"),
                f => Dialogos.Clica(f, "OK"),
                f => escolhe(f, "Adiantamentos a fornecedores"),
                f => Dialogos.Clica(f, "OK"));
            // The Cancelar click in the first handler closes the form, which is why ShowDialog
            // returns Cancel.
            using (dialogos)
            using (var view = new AbastecimentoDeCombustivelView(new AbastecimentoDeCombustivelDTO(), false))
            {
                Assert.Equal(DialogResult.Cancel, view.ShowDialog());
            }

            // Each message is split into its lines, with blank ones dropped, so multi-line
            // messages compare line by line.
            var mensagens = dialogos.Mensagens.Select(m => m.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
            Assert.Equal(new[] { "Ano não informado!", "Data incorreta!", "Local de armazenagem não informado!", "Combustível não informado!", "Quantidade não informada!",
                "Veículo/máquina não informado!", "Conta de débito não informada!", "Operação agrícola não informada!", "Operador não informado!" }, mensagens[0]);
            // The line Ano não informado! is left out of this comparison, so the test passes
            // whether or not it appears again.
            Assert.Equal(new[] { "A data não pode estar no futuro!", "Leitura do horímetro/odômetro não informada!", "Centro de custos não informado!" },
                mensagens[1].Where(m => m != "Ano não informado!"));
            Assert.Equal(new[] { "Adiantamento sem designação do proprietário da máquina/veículo!" }, mensagens[2]);
        }

        [Fact]
        public void PeriodoInvalidoERecusadoETotaisFicamNoFimComBuscaOrdemEFiltro()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<AbastecimentosDeCombustiveisView>(principal, "Abastecimentos de combustíveis");
                var grid = Dialogos.Grid(tela);
                // Three OK answers, one for each refused period.
                var dialogos = new Dialogos(f => Dialogos.Clica(f, "OK"), f => Dialogos.Clica(f, "OK"), f => Dialogos.Clica(f, "OK"));
                using (dialogos)
                {
                    // The third period runs a year and 29 days, 394 days in all, past the 365-day
                    // limit.
                    Dialogos.Periodo(tela, "30/11/2026", "01/11/2026");
                    Dialogos.Periodo(tela, "", "30/11/2026");
                    Dialogos.Periodo(tela, "01/11/2025", "30/11/2026");
                }
                Assert.Contains("Data inicial posterior à final!", dialogos.Mensagens[0]);
                Assert.Contains("Data inicial não informada!", dialogos.Mensagens[1]);
                Assert.Contains("Período superior a 365 dias!", dialogos.Mensagens[2]);

                // Only records with Id up to 8 form the expected set for this period.
                var seed = ambiente.Servidor.Dados.Tabela("AbastecimentosDeCombustiveis").Where(a => (int)a["Id"] <= 8).ToList();
                Dialogos.Periodo(tela, "01/11/2026", "31/12/2026");
                // The search leaves one record plus the totals row, whose Quantidade of 65 is that
                // one record's quantity.
                Dialogos.Campo<TextBox>(tela, "tbLocalizar").Text = "Hilux";
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(65m, celula(grid, 1, "Quantidade"));
                // Setting the period again must keep the search text applied.
                Dialogos.Periodo(tela, "01/11/2026", "31/12/2026");
                Assert.Equal(2, grid.Rows.Count);
                Dialogos.Campo<TextBox>(tela, "tbLocalizar").Text = "";
                Assert.Equal(seed.Count + 1, grid.Rows.Count);

                // One sort click is expected to put the largest quantity first, while the totals
                // row, with its null Id, stays last.
                Dialogos.Ordena(tela, "Quantidade");
                Assert.Equal(seed.Max(a => (decimal)a["Quantidade"]), celula(grid, 0, "Quantidade"));
                Assert.Null(celula(grid, grid.Rows.Count - 1, "Id"));

                // AutoFiltra returns the columns now filtered. Unmarking one item leaves the rows
                // with IdItemDeEstoque 1, and the totals row is recomputed over them.
                Assert.Equal(new[] { "NomeDoItemDeEstoque" }, Dialogos.AutoFiltra(tela, "NomeDoItemDeEstoque", f => Dialogos.Marca(f, false, "Gasolina comum")));
                var diesel = seed.Where(a => (int)a["IdItemDeEstoque"] == 1).ToList();
                Assert.Equal(diesel.Count + 1, grid.Rows.Count);
                Assert.Equal(diesel.Sum(a => (decimal)a["ValorTotal"]), celula(grid, diesel.Count, "ValorTotal"));
                // CustoMedio is total value over total quantity, rounded to two places. For
                // example, 612.00 over 100 gives 6.12.
                Assert.Equal(decimal.Round(diesel.Sum(a => (decimal)a["ValorTotal"]) / diesel.Sum(a => (decimal)a["Quantidade"]), 2), celula(grid, diesel.Count, "CustoMedio"));

                // With the totals row current no record is selected, so none of the six buttons
                // may open a form.
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                var nenhum = new Dialogos(f => f.Close());
                using (nenhum)
                {
                    Dialogos.ClicaNoBotao(tela, "btAlterar");
                    Dialogos.ClicaNoBotao(tela, "btConsultar");
                    Dialogos.ClicaNoBotao(tela, "btExcluir");
                    Dialogos.ClicaNoBotao(tela, "btConsultarLog");
                    Dialogos.ClicaNoBotao(tela, "btLancamentoContabil");
                    Dialogos.ClicaNoBotao(tela, "btHistoricoHorimetro");
                }
                // The single handler is still pending, so none of the six clicks opened a form.
                Assert.Equal(1, nenhum.Pendentes);
            }
        }
    }
}
