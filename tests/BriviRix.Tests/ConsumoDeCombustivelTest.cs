/*
 * Drives the fuel consumption screen through the main menu against the fixture's in-process
 * server, seeding refuelings in the shared data once, then checks period validation, per-vehicle
 * rows with a trailing summary row, sorting, the history dialog and column filtering. It also
 * exercises the summary type directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.classes;
using GRBase.components;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BriviRix.Tests
{
    public class ConsumoDeCombustivelTest : IClassFixture<Ambiente>
    {
        private readonly Ambiente ambiente;

        public ConsumoDeCombustivelTest(Ambiente ambiente)
        {
            this.ambiente = ambiente;
            // xUnit builds a new instance for each test while the server fixture is shared, so
            // clearing stored preferences keeps one test's saved grid state out of the next.
            ambiente.Servidor.Dados.Tabela("Preferencias").Clear();
            Login.Entra("admin");

            var abastecimentos = ambiente.Servidor.Dados.Tabela("AbastecimentosDeCombustiveis");
            // The "Origem" marker makes seeding happen once per fixture; without this guard the
            // second test would find every refueling twice.
            if (abastecimentos.Any(a => (string)a["Origem"] == "Teste de consumo"))
            {
                return;
            }
            // Trator TR-001 (Hora) e caminhonete VL-001 (Km) em março de 2025, e um abastecimento antes e outro depois dele.
            abastece(1, "2025-02-27", 990, 45, 270, "Fazenda Santa Rita");
            abastece(1, "2025-03-03", 1000, 50, 300, "Fazenda Santa Rita");
            abastece(1, "2025-03-10", 1010, 60, 360, "Fazenda Santa Rita");
            abastece(1, "2025-03-31", 1025, 40, 240, "Fazenda Santa Rita");
            abastece(6, "2025-03-05", 20000, 40, 240, "Fazenda Boa Vista");
            abastece(6, "2025-03-25", 20480, 60, 360, "Fazenda Boa Vista");
            abastece(6, "2025-04-01", 20600, 30, 180, "Fazenda Boa Vista");
        }

        private void abastece(int idItemDeImobilizado, string data, decimal horimetroOdometro, decimal litros, decimal valor, string fazenda)
        {
            var dados = ambiente.Servidor.Dados;
            dados.Tabela("AbastecimentosDeCombustiveis").Add(new JObject
            {
                ["Id"] = dados.ProximoId("AbastecimentosDeCombustiveis"),
                ["DataReferencia"] = data + "T00:00:00",
                ["IdItemDeImobilizado"] = idItemDeImobilizado,
                ["Quantidade"] = litros,
                ["HorimetroOdometro"] = horimetroOdometro,
                ["ValorTotal"] = valor,
                ["NomeDaFazenda"] = fazenda,
                ["Origem"] = "Teste de consumo"
            });
        }

        private static string n(decimal valor)
        {
            // Uses the current culture's separators, matching how the grid formats those numbers.
            return valor.ToString("#,##0.00");
        }

        private static string historico(Form tela, int linha)
        {
            string aberto = null;
            Dialogos.Grid(tela).CurrentCell = Dialogos.Grid(tela).Rows[linha].Cells[0];
            // The responder records the title of whatever dialog the click opens and closes it, so
            // a null result means no dialog appeared.
            using (new Dialogos(f => { aberto = f.Text; f.Close(); }))
            {
                Dialogos.ClicaNoBotao(tela, "btConsultarHistoricoHorimetroOdometro");
            }
            return aberto;
        }

        [Fact]
        public void RelatorioDoPeriodoOrdenadoComHistoricoEFiltro()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<FConsumoDeCombustivel>(principal, "Consumo de combustível");
                Assert.Equal(DateTime.Today.AddDays(-30).ToString("dd/MM/yyyy"), Dialogos.Campo<DateTextBox>(tela, "tbDataInicial").TextBox.Text);
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), Dialogos.Campo<DateTextBox>(tela, "tbDataFinal").TextBox.Text);

                // One OK answer per expected message box, in the order the two invalid periods
                // raise them.
                using (var d = new Dialogos(f => Dialogos.Clica(f, "OK"), f => Dialogos.Clica(f, "OK")))
                {
                    Dialogos.Periodo(tela, "", "31/03/2025");
                    Dialogos.Periodo(tela, "01/04/2025", "01/03/2025");
                    Assert.Equal(new[] { "Data inicial não informada!", "Data inicial superior à data final!" }, d.Mensagens.Select(m => m.Trim()));
                }

                Dialogos.Periodo(tela, "01/03/2025", "31/03/2025");
                // The last row is the summary, whose code is blank.
                Assert.Equal(new[] { "TR-001", "VL-001", "" }, Dialogos.Coluna(tela, "CodigoDeFrota"));
                Assert.Equal(new[] { "150", "100", "250" }, Dialogos.Coluna(tela, "Consumo"));
                Assert.Equal(new[] { n(1000), n(20000), "" }, Dialogos.Coluna(tela, "HorimetroOdometroInicial"));
                Assert.Equal(new[] { "Hora", "Km", "" }, Dialogos.Coluna(tela, "UnidadeDeTrabalho"));
                // Hours and kilometres are mixed in the total, so the summed work is zero.
                Assert.Equal(n(0), Dialogos.Coluna(tela, "Trabalho").Last());

                // The first header click leaves the ascending order unchanged; the second reverses
                // the vehicles while the summary row stays last.
                Dialogos.Ordena(tela, "CodigoDeFrota");
                Assert.Equal(new[] { "TR-001", "VL-001", "" }, Dialogos.Coluna(tela, "CodigoDeFrota"));
                Dialogos.Ordena(tela, "CodigoDeFrota");
                Assert.Equal(new[] { "VL-001", "TR-001", "" }, Dialogos.Coluna(tela, "CodigoDeFrota"));

                Assert.Equal("Histórico de horímetro/odômetro - VL-001 Caminhonete Toyota Hilux", historico(tela, 0));
                // Row 2 is the summary row, and the history button opens nothing for it.
                Assert.Null(historico(tela, 2));

                Assert.Equal(new[] { "NomeDaFazenda" }, Dialogos.AutoFiltra(tela, "NomeDaFazenda", f => Dialogos.Marca(f, false, "Fazenda Boa Vista")));
                Assert.Equal(new[] { "TR-001", "" }, Dialogos.Coluna(tela, "CodigoDeFrota"));
                Assert.Equal(new[] { "150", "150" }, Dialogos.Coluna(tela, "Consumo"));
                // With only TR-001 left the summary's work is its 25 hours.
                Assert.Equal(n(25), Dialogos.Coluna(tela, "Trabalho").Last());
            }
        }

        [Fact]
        public void TotaisSomamConsumoEValorEZeramOTrabalhoDeUnidadesMisturadas()
        {
            var hora = new ConsumoDeCombustivelDTO { UnidadeDeTrabalho = "Hora", Consumo = 150, ValorTotalConsumo = 900, Trabalho = 25 };
            var outraHora = new ConsumoDeCombustivelDTO { UnidadeDeTrabalho = "Hora", Consumo = 30, ValorTotalConsumo = 180, Trabalho = 5 };
            var km = new ConsumoDeCombustivelDTO { UnidadeDeTrabalho = "Km", Consumo = 100, ValorTotalConsumo = 600, Trabalho = 480 };

            var misturados = new FConsumoDeCombustivel.Sumario(new[] { hora, km });
            // Consumption 150+100 = 250 and value 900+600 = 1500 give a mean cost of 1500/250 = 6
            // per litre; work is zeroed for mixed units, while 4.8 equals the Km row's 480/100.
            Assert.Equal(new object[] { 250m, 1500m, 0m, 6m, 4.8m, true }, new object[] { misturados.Consumo, misturados.ValorTotalConsumo, misturados.Trabalho, misturados.ConsumoMedio, misturados.RendimentoMedio, misturados.IsSummary });

            // The summary passed as an input is skipped: consumption is 150+30 = 180, not 430,
            // work 25+5 = 30 and mean cost (900+180)/180 = 6.
            var soHoras = new FConsumoDeCombustivel.Sumario(new ConsumoDeCombustivelDTO[] { hora, outraHora, misturados });
            Assert.Equal(new object[] { 180m, 30m, 6m, 0m }, new object[] { soHoras.Consumo, soHoras.Trabalho, soHoras.ConsumoMedio, soHoras.RendimentoMedio });
        }
    }
}
