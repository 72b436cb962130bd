using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriviRix.Interfaces;
using BriviRix.ViewModels;
using DataTransfer.DTO;
using Facilities.classes;
using Presentation.Infra.Tree;
using WebserviceClients.Services;
using Xunit;

namespace BriviRix.Tests
{
    public class IntegracaoCTASmartTest : IClassFixture<Ambiente>
    {
        private readonly Ambiente ambiente;

        public IntegracaoCTASmartTest(Ambiente ambiente)
        {
            this.ambiente = ambiente;
            Login.Entra("admin");
        }

        private class Tela : IIntegracaoCTASmartUserControl
        {
            public string DadosExibidos;
            public Func<ParametrosDeIntegracaoCTASmartDTO, bool> Edita;

            public void ExibeDadosDoEvento(string dadosDoEvento) => DadosExibidos = dadosDoEvento;

            public bool EditaParametros(ParametrosDeIntegracaoCTASmartDTO parametros) => Edita(parametros);
        }

        private class TelaDeParametros : IParametrosDeIntegracaoCTASmartView
        {
            public ContaContabilDTO Conta;
            public CentroDeCustoDTO CentroDeCustos;

            public ContaContabilDTO SelecionaContaContabil(bool isMostrarContasInativas) => Conta;

            public CentroDeCustoDTO SelecionaCentroDeCustos() => CentroDeCustos;
        }

        internal static TreeItem diaSelecionado(System.Collections.Generic.IEnumerable<TreeItem> nodes)
        {
            return nodes.SelectMany(a => a.Nodes).SelectMany(m => m.Nodes).Single(d => d.IsSelected);
        }

        internal static string[] comErro(GRBase.viewModel.VmBase vm, params string[] campos)
        {
            return campos.Where(c => vm.GetErrors(c).Cast<string>().Contains("Informação obrigatória")).ToArray();
        }

        [Fact]
        public void ListaEventosAlteraParametrosESincroniza()
        {
            using (var principal = new FPrincipal())
            using (var dialogos = new Dialogos())
            {
                principal.Show();
                var menu = (ToolStripMenuItem)principal.MainMenuStrip.Items[0];
                menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Integração CTA Smart").PerformClick();
                Assert.Empty(principal.MdiChildren);
                Assert.Single(dialogos.Mensagens);
            }

            using (var dialogos = new Dialogos())
            {
                var tela = new Tela();
                var vm = new IntegracaoCTASmartViewModel(tela);

                Assert.Equal("17/02/2025", diaSelecionado(vm.Nodes).Texto);
                vm.NodeSelecionado = diaSelecionado(vm.Nodes);
                Assert.Equal(new[] { 3, 4 }, vm.Eventos.Select(e => e.IdEvento));
                Assert.Equal(4, vm.EventoSelecionado.IdEvento);
                Assert.Contains(Environment.NewLine + "  <abastecimento>", vm.DadosDoEvento);
                Assert.Equal(vm.Evento.Dados, tela.DadosExibidos);
                Assert.Equal("Leitura 89977 (frota TR-002): horímetro 3801,0 menor que o atual (3850,0).", vm.ExcecoesDoEvento);

                vm.TextToSearch = "manha";
                Assert.Equal(new[] { 3 }, vm.Eventos.Select(e => e.IdEvento));
                vm.TextToSearch = "";

                var contas = ContabilidadeGerencial.ListaContasContabeis(Login.SessionId);
                var centros = ContabilidadeGerencial.ListaCentrosDeCustos(Login.SessionId);
                tela.Edita = p =>
                {
                    var parametros = new ParametrosDeIntegracaoCTASmartViewModel(new TelaDeParametros { Conta = contas.Single(c => c.CodigoReduzido == 431), CentroDeCustos = centros.Single(c => c.Nome == "Lavoura de milho") }, p);
                    parametros.IsIntegracaoAtiva = true;
                    parametros.EnderecoDoServidor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "leituras-ctasmart.xml");
                    parametros.SelecionaContaContabilConsumo();
                    parametros.SelecionaCentroDeCustosConsumo();
                    return parametros.Salva();
                };
                vm.AlteraParametros();

                vm.Sincroniza();
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), diaSelecionado(vm.Nodes).Texto);
                vm.NodeSelecionado = diaSelecionado(vm.Nodes);
                var evento = vm.Evento;
                Assert.Equal(new[] { 5, 3, 2 }, new[] { evento.NumeroDeItens, evento.NumeroDeSucessos, evento.NumeroDeExcecoes });
                Assert.Equal(new[]
                {
                    "Leitura 90103 (frota TR-009): frota não cadastrada.",
                    "Leitura 90104 (frota TR-002): horímetro 3870,0 menor que o atual (3875,5)."
                }, vm.ExcecoesDoEvento.Split(new[] { Environment.NewLine }, StringSplitOptions.None));

                var abastecimentos = ambiente.Servidor.Dados.Tabela("AbastecimentosDeCombustiveis")
                    .Where(a => (DateTime)a["DataReferencia"] == new DateTime(2025, 3, 10));
                Assert.Equal(new[] { "90101", "90102", "90105" }, abastecimentos.Select(a => (string)a["CodigoDaLeitura"]));
                Assert.All(abastecimentos, a => Assert.Equal(new[] { 3, 2 }, new[] { (int)a["IdContaDebito"], (int)a["IdCentroDeCusto"] }));
                Assert.Empty(dialogos.Mensagens);
            }
        }

        [Fact]
        public void ArvoreListaOsDiasComEventosPorAnoEMes()
        {
            var vm = new IntegracaoCTASmartViewModel(new Tela());
            var datas = ambiente.Servidor.Dados.Tabela("EventosDeIntegracaoCTASmart").Select(e => ((DateTime)e["DataEHora"]).Date).Distinct().OrderBy(d => d).ToList();

            Assert.Equal(datas.Select(d => d.Year.ToString()).Distinct(), vm.Nodes.Select(a => a.Texto));
            Assert.Equal(datas.Select(d => d.ToString("MM/yyyy")).Distinct().Count(), vm.Nodes.SelectMany(a => a.Nodes).Count());
            Assert.Equal(datas.Select(d => d.ToString("dd/MM/yyyy")), vm.Nodes.SelectMany(a => a.Nodes).SelectMany(m => m.Nodes).Select(d => d.Texto));
            Assert.Equal("Fevereiro", vm.Nodes.Single(a => a.Texto == "2025").Nodes.First().Texto);
            Assert.Same(vm.Nodes.Last().Nodes.Last().Nodes.Last(), diaSelecionado(vm.Nodes));
            Assert.True(vm.Nodes.Last().IsExpanded && vm.Nodes.Last().Nodes.Last().IsExpanded);
        }

        [Fact]
        public void ParametrosRecusamIntegracaoAtivaIncompletaEAceitamValidos()
        {
            var contas = ContabilidadeGerencial.ListaContasContabeis(Login.SessionId);
            var tela = new TelaDeParametros { Conta = contas.Single(c => c.CodigoReduzido == 412) };
            var parametros = new ParametrosDeIntegracaoCTASmartDTO { IsIntegracaoAtiva = true, Token = "abc" };
            var vm = new ParametrosDeIntegracaoCTASmartViewModel(tela, parametros);
            vm.SelecionaContaContabilConsumo();

            Assert.False(vm.Salva());
            Assert.Equal(new[] { "EnderecoDoServidor", "DescricaoDoCentroDeCustosConsumo" }, comErro(vm, "EnderecoDoServidor", "Token", "DescricaoDaContaContabilConsumo", "DescricaoDoCentroDeCustosConsumo"));

            vm.EnderecoDoServidor = "leituras-ctasmart.xml";
            vm.Token = " ";
            tela.Conta = contas.Single(c => c.CodigoReduzido == 504);
            vm.SelecionaContaContabilConsumo();
            Assert.False(vm.Salva());
            Assert.Equal(new[] { "Token" }, comErro(vm, "EnderecoDoServidor", "Token", "DescricaoDaContaContabilConsumo", "DescricaoDoCentroDeCustosConsumo"));

            vm.Token = "abc";
            Assert.True(vm.Salva());
            Assert.Equal(4, (int)ambiente.Servidor.Dados.Tabela("ParametrosDeIntegracaoCTASmart").Single()["ContaContabilConsumo"]["Id"]);

            vm.IsIntegracaoAtiva = false;
            vm.EnderecoDoServidor = "";
            Assert.True(vm.Salva());
            Assert.False(vm.HasErrors);
        }
    }
}
