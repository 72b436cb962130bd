using System;
using System.Linq;
using System.Reflection;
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
            Login.Entra("admin");
        }

        private static AbastecimentosDeCombustiveisView abrePeloMenu(FPrincipal principal)
        {
            principal.Show();
            var menu = (ToolStripMenuItem)principal.MainMenuStrip.Items[0];
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Abastecimentos de combustíveis").PerformClick();
            return principal.MdiChildren.OfType<AbastecimentosDeCombustiveisView>().Single();
        }

        private static void periodo(Form tela, string dataInicial, string dataFinal)
        {
            Dialogos.Campo<DateTextBox>(tela, "tbDataInicial").TextBox.Text = dataInicial;
            Dialogos.Campo<DateTextBox>(tela, "tbDataFinal").TextBox.Text = dataFinal;
            Dialogos.Campo<Button>(tela, "btOk").PerformClick();
        }

        private static object celula(DataGridView grid, int linha, string coluna)
        {
            return grid.Rows[linha].Cells[coluna].Value;
        }

        private static void seleciona(DataGridView grid, int id)
        {
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (int?)r.Cells["Id"].Value == id).Cells[0];
        }

        private static void clica(Form tela, string botao)
        {
            Dialogos.Campo<ToolStripButton>(tela, botao).PerformClick();
        }

        private static void invoca(Form tela, string evento, params object[] argumentos)
        {
            tela.GetType().GetMethod(evento, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, argumentos);
        }

        /// <summary>Escolhe na lista de seleção (conta contábil, centro de custos) a linha de nome dado.</summary>
        private static void escolhe(Form selecao, string nome)
        {
            var grid = Dialogos.Campo<DataGridView>(selecao, "grid");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Nome"].Value == nome).Cells[0];
            Dialogos.Clica(selecao, "OK");
        }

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
                var tela = abrePeloMenu(principal);
                var grid = Dialogos.Campo<DataGridView>(tela, "grid");
                var seed = ambiente.Servidor.Dados.Tabela("AbastecimentosDeCombustiveis").ToList();
                periodo(tela, "01/11/2026", "31/12/2026");

                Assert.Equal(seed.Count + 1, grid.Rows.Count);
                Assert.Equal(seed.Sum(a => (decimal)a["Quantidade"]), celula(grid, seed.Count, "Quantidade"));
                Assert.Equal(seed.Sum(a => (decimal)a["ValorTotal"]), celula(grid, seed.Count, "ValorTotal"));

                bool centroDeCustoVisivel = false;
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
                    clica(tela, "btIncluir");
                }
                Assert.True(centroDeCustoVisivel);
                var id = seed.Max(a => (int)a["Id"]) + 1;
                Assert.Equal(seed.Count + 2, grid.Rows.Count);
                Assert.Equal(id, celula(grid, seed.Count, "Id"));
                Assert.Equal(612.00m, celula(grid, seed.Count, "ValorTotal"));

                seleciona(grid, id);
                using (new Dialogos(f =>
                {
                    Dialogos.Campo<NumericTextBox>(f, "tbQuantidade").Text = "50";
                    Dialogos.Clica(f, "&Salvar");
                }))
                {
                    clica(tela, "btAlterar");
                }
                Assert.Equal(306.00m, celula(grid, grid.CurrentRow.Index, "ValorTotal"));

                bool somenteLeitura = false;
                string historico = null, horimetro = null;
                string[] partidas = null;
                using (new Dialogos(
                    f =>
                    {
                        somenteLeitura = !Dialogos.Campo<Button>(f, "btSalvar").Visible;
                        Dialogos.Clica(f, "Fechar");
                    },
                    f =>
                    {
                        historico = string.Join(",", Dialogos.Campo<DataGridView>(f, "grid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Descricao"].Value));
                        f.Close();
                    },
                    f =>
                    {
                        partidas = Dialogos.Campo<DataGridView>(f, "grid").Rows.Cast<DataGridViewRow>()
                            .Select(r => $"{r.Cells["NomeDaConta"].Value}|{r.Cells["NomeDoCentroDeCusto"].Value}|{r.Cells["Debito"].FormattedValue}|{r.Cells["Credito"].FormattedValue}").ToArray();
                        f.Close();
                    },
                    f =>
                    {
                        horimetro = string.Join(",", Dialogos.Campo<DataGridView>(f, "grid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Origem"].Value));
                        f.Close();
                    }))
                {
                    clica(tela, "btConsultar");
                    clica(tela, "btConsultarLog");
                    clica(tela, "btLancamentoContabil");
                    clica(tela, "btHistoricoHorimetro");
                }
                Assert.True(somenteLeitura);
                Assert.Equal("Inclusão,Alteração", historico);
                var valor = 306m.ToString("#,##0.00");
                Assert.Equal(new[] { $"Combustíveis e lubrificantes - lavouras|Lavoura de milho|{valor}|", $"Estoque de combustíveis e lubrificantes|||{valor}" }, partidas);
                Assert.Contains($"Abastecimento {id}", horimetro);

                seleciona(grid, id);
                using (new Dialogos(f => Dialogos.Clica(f, "Yes")))
                {
                    clica(tela, "btExcluir");
                }
                Assert.Equal(seed.Count + 1, grid.Rows.Count);
                Assert.Equal(seed.Count, ambiente.Servidor.Dados.Tabela("AbastecimentosDeCombustiveis").Count);
            }
        }

        [Fact]
        public void RegrasDoAbastecimentoRecusamComAsMensagensDoViewModel()
        {
            var dialogos = new Dialogos(
                f =>
                {
                    Dialogos.Clica(f, "&Salvar");
                    preenche(f, DateTime.Today.AddDays(1).ToString("dd/MM/yyyy"), 4, "100", "0");
                    Dialogos.Campo<Button>(f, "btSelecionarContaDebito").PerformClick();
                    Dialogos.Clica(f, "&Salvar");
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
            using (dialogos)
            using (var view = new AbastecimentoDeCombustivelView(new AbastecimentoDeCombustivelDTO(), false))
            {
                Assert.Equal(DialogResult.Cancel, view.ShowDialog());
            }

            var mensagens = dialogos.Mensagens.Select(m => m.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
            Assert.Equal(new[] { "Ano não informado!", "Data incorreta!", "Local de armazenagem não informado!", "Combustível não informado!", "Quantidade não informada!",
                "Veículo/máquina não informado!", "Conta de débito não informada!", "Operação agrícola não informada!", "Operador não informado!" }, mensagens[0]);
            Assert.Equal(new[] { "A data não pode estar no futuro!", "Leitura do horímetro/odômetro não informada!", "Centro de custos não informado!" },
                mensagens[1].Where(m => m != "Ano não informado!"));
            Assert.Equal(new[] { "Adiantamento sem designação do proprietário da máquina/veículo!" }, mensagens[2]);
        }

        [Fact]
        public void PeriodoInvalidoERecusadoETotaisFicamNoFimComBuscaOrdemEFiltro()
        {
            using (var principal = new FPrincipal())
            {
                var tela = abrePeloMenu(principal);
                var grid = Dialogos.Campo<DataGridView>(tela, "grid");
                var dialogos = new Dialogos(f => Dialogos.Clica(f, "OK"), f => Dialogos.Clica(f, "OK"), f => Dialogos.Clica(f, "OK"));
                using (dialogos)
                {
                    periodo(tela, "30/11/2026", "01/11/2026");
                    periodo(tela, "", "30/11/2026");
                    periodo(tela, "01/11/2025", "30/11/2026");
                }
                Assert.Contains("Data inicial posterior à final!", dialogos.Mensagens[0]);
                Assert.Contains("Data inicial não informada!", dialogos.Mensagens[1]);
                Assert.Contains("Período superior a 365 dias!", dialogos.Mensagens[2]);

                var seed = ambiente.Servidor.Dados.Tabela("AbastecimentosDeCombustiveis").Where(a => (int)a["Id"] <= 8).ToList();
                periodo(tela, "01/11/2026", "31/12/2026");
                Dialogos.Campo<TextBox>(tela, "tbLocalizar").Text = "Hilux";
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(65m, celula(grid, 1, "Quantidade"));
                Dialogos.Campo<TextBox>(tela, "tbLocalizar").Text = "";

                invoca(tela, "grid_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(grid.Columns["Quantidade"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(seed.Max(a => (decimal)a["Quantidade"]), celula(grid, 0, "Quantidade"));
                Assert.Null(celula(grid, grid.Rows.Count - 1, "Id"));

                var btFiltrar = Dialogos.Campo<ToolStripDropDownButton>(tela, "btFiltrar");
                var combustivel = btFiltrar.DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == "NomeDoItemDeEstoque");
                using (new Dialogos(f =>
                {
                    var lista = Dialogos.Todos<CheckedListBox>(f).Single();
                    lista.SetItemChecked(lista.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("Gasolina")), false);
                    Dialogos.Clica(f, "OK");
                }))
                {
                    invoca(tela, "btFiltrar_DropDownItemClicked", btFiltrar, new ToolStripItemClickedEventArgs(combustivel));
                }
                var diesel = seed.Where(a => (int)a["IdItemDeEstoque"] == 1).ToList();
                Assert.Equal(diesel.Count + 1, grid.Rows.Count);
                Assert.Equal(diesel.Sum(a => (decimal)a["ValorTotal"]), celula(grid, diesel.Count, "ValorTotal"));
                Assert.Equal(decimal.Round(diesel.Sum(a => (decimal)a["ValorTotal"]) / diesel.Sum(a => (decimal)a["Quantidade"]), 2), celula(grid, diesel.Count, "CustoMedio"));
                invoca(tela, "btFiltrar_DropDownOpening", btFiltrar, EventArgs.Empty);
                Assert.NotNull(combustivel.Image);

                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                var nenhum = new Dialogos(f => f.Close());
                using (nenhum)
                {
                    clica(tela, "btAlterar");
                    clica(tela, "btConsultar");
                    clica(tela, "btExcluir");
                    clica(tela, "btConsultarLog");
                    clica(tela, "btLancamentoContabil");
                    clica(tela, "btHistoricoHorimetro");
                }
                Assert.Equal(1, nenhum.Pendentes);
            }
        }
    }
}
