using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BriviRix.Interfaces;
using BriviRix.ViewModels;
using DataTransfer.DTO;
using Facilities.classes;
using GRBase.viewModel;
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

        /// <summary>
        /// Left empty on purpose: the public members inherited from Integracao.Tela implement the
        /// interface.
        /// </summary>
        private class Tela : Integracao.Tela<ParametrosDeIntegracaoCTASmartDTO>, IIntegracaoCTASmartUserControl
        {
        }

        private class TelaDeParametros : Integracao.TelaDeParametros, IParametrosDeIntegracaoCTASmartView
        {
        }

        [Fact]
        public void ListaEventosAlteraParametrosESincroniza()
        {
            Integracao.MenuAvisaENaoAbreATela("Integração CTA Smart");

            // No answers are given, so any dialog is closed and its text kept. The test ends by
            // requiring that none appeared.
            using (var dialogos = new Dialogos())
            {
                var tela = new Tela();
                var vm = new IntegracaoCTASmartViewModel(tela);

                Integracao.ConfereODia(vm, tela, "17/02/2025", new[] { 3, 4 }, "abastecimento", "Leitura 89977 (frota TR-002): horímetro 3801,0 menor que o atual (3850,0).");
                Assert.Equal(new[] { 3 }, Integracao.Busca(vm, "manha"));

                // AlteraParametros calls Edita with the current parameters. Here it activates
                // reading from the file, with account code 431 and the cost centre.
                tela.Edita = p => Integracao.Ativa(new ParametrosDeIntegracaoCTASmartViewModel(new TelaDeParametros { Conta = Integracao.Conta(431), CentroDeCustos = Integracao.Centro("Lavoura de milho") }, p), "leituras-ctasmart.xml");
                vm.AlteraParametros();

                Integracao.Sincroniza(vm);
                var evento = vm.Evento;
                // 5 items = 3 successes + 2 exceptions. The two exceptions are listed below, and
                // the three saved readings are 90101, 90102 and 90105.
                Assert.Equal(new[] { 5, 3, 2 }, new[] { evento.NumeroDeItens, evento.NumeroDeSucessos, evento.NumeroDeExcecoes });
                Assert.Equal(new[]
                {
                    "Leitura 90103 (frota TR-009): frota não cadastrada.",
                    "Leitura 90104 (frota TR-002): horímetro 3870,0 menor que o atual (3875,5)."
                }, Integracao.Linhas(vm.ExcecoesDoEvento));

                // 3 and 2 are record Ids, compared with IdContaDebito and IdCentroDeCusto, not the
                // reduced code 431.
                Integracao.ConfereAbastecimentos(ambiente, new DateTime(2025, 3, 10), 3, 2, "90101", "90102", "90105");
                Assert.Empty(dialogos.Mensagens);
            }
        }

        [Fact]
        public void ArvoreListaOsDiasComEventosPorAnoEMes()
        {
            var vm = new IntegracaoCTASmartViewModel(new Tela());
            // The expected values come from the events in the data, so the test follows whatever
            // the data holds.
            var datas = ambiente.Servidor.Dados.Tabela("EventosDeIntegracaoCTASmart").Select(e => ((DateTime)e["DataEHora"]).Date).Distinct().OrderBy(d => d).ToList();

            Assert.Equal(datas.Select(d => d.Year.ToString()).Distinct(), vm.Nodes.Select(a => a.Texto));
            Assert.Equal(datas.Select(d => d.ToString("MM/yyyy")).Distinct().Count(), vm.Nodes.SelectMany(a => a.Nodes).Count());
            Assert.Equal(datas.Select(d => d.ToString("dd/MM/yyyy")), vm.Nodes.SelectMany(a => a.Nodes).SelectMany(m => m.Nodes).Select(d => d.Texto));
            // Months are shown by name, and February is the first month with events in 2025.
            Assert.Equal("Fevereiro", vm.Nodes.Single(a => a.Texto == "2025").Nodes.First().Texto);
            // On creation the latest day is selected, and its year and month are expanded.
            Assert.Same(vm.Nodes.Last().Nodes.Last().Nodes.Last(), Integracao.DiaSelecionado(vm.Nodes));
            Assert.True(vm.Nodes.Last().IsExpanded && vm.Nodes.Last().Nodes.Last().IsExpanded);
        }

        [Fact]
        public void ParametrosRecusamIntegracaoAtivaIncompletaEAceitamValidos()
        {
            var campos = new[] { "EnderecoDoServidor", "Token", "DescricaoDaContaContabilConsumo", "DescricaoDoCentroDeCustosConsumo" };
            var tela = new TelaDeParametros { Conta = Integracao.Conta(412) };
            var vm = new ParametrosDeIntegracaoCTASmartViewModel(tela, new ParametrosDeIntegracaoCTASmartDTO { IsIntegracaoAtiva = true, Token = "abc" });
            vm.SelecionaContaContabilConsumo();

            Assert.False(vm.Salva());
            // Account 412 was chosen, so it is not flagged. Only the server address and the cost
            // centre are.
            Assert.Equal(new[] { "EnderecoDoServidor", "DescricaoDoCentroDeCustosConsumo" }, Integracao.ComErro(vm, campos));

            vm.EnderecoDoServidor = "leituras-ctasmart.xml";
            // A blank token counts as missing.
            vm.Token = " ";
            tela.Conta = Integracao.Conta(504);
            vm.SelecionaContaContabilConsumo();
            Assert.False(vm.Salva());
            Assert.Equal(new[] { "Token" }, Integracao.ComErro(vm, campos));

            vm.Token = "abc";
            Assert.True(vm.Salva());
            // The saved row holds the last account chosen (code 504), stored by Id.
            Assert.Equal(4, (int)ambiente.Servidor.Dados.Tabela("ParametrosDeIntegracaoCTASmart").Single()["ContaContabilConsumo"]["Id"]);

            // With the integration inactive, an empty server address is accepted.
            vm.IsIntegracaoAtiva = false;
            vm.EnderecoDoServidor = "";
            Assert.True(vm.Salva());
            Assert.False(vm.HasErrors);
        }
    }

    /// <summary>
    /// O que os testes das integrações CTA Smart e Nuntec repetem: os view models das duas têm a mesma forma, mas nenhum tipo em comum.
    /// </summary>
    internal static class Integracao
    {
        /// <summary>
        /// O dublê da tela da integração: guarda os dados exibidos e edita os parâmetros como o teste mandar.
        /// </summary>
        internal class Tela<TParametros>
        {
            public string DadosExibidos;
            public Func<TParametros, bool> Edita;

            public void ExibeDadosDoEvento(string dadosDoEvento) => DadosExibidos = dadosDoEvento;

            public bool EditaParametros(TParametros parametros) => Edita(parametros);
        }

        /// <summary>
        /// O dublê da tela de parâmetros: devolve a conta e o centro de custos que o teste escolheu.
        /// </summary>
        internal class TelaDeParametros
        {
            public ContaContabilDTO Conta;
            public CentroDeCustoDTO CentroDeCustos;

            public ContaContabilDTO SelecionaContaContabil(bool isMostrarContasInativas) => Conta;

            public CentroDeCustoDTO SelecionaCentroDeCustos() => CentroDeCustos;
        }

        /// <summary>
        /// Pelo menu Frota a tela da integração não abre (é WPF, que o Mono não tem): a janela principal avisa com uma mensagem.
        /// </summary>
        internal static void MenuAvisaENaoAbreATela(string item)
        {
            using (var principal = new FPrincipal())
            using (var dialogos = new Dialogos())
            {
                Dialogos.ClicaNoMenu(principal, item);
                Assert.Empty(principal.MdiChildren);
                Assert.Single(dialogos.Mensagens);
            }
        }

        /// <summary>
        /// Single requires exactly one selected day across all years and months.
        /// </summary>
        internal static TreeItem DiaSelecionado(IEnumerable<TreeItem> nodes)
        {
            return nodes.SelectMany(a => a.Nodes).SelectMany(m => m.Nodes).Single(d => d.IsSelected);
        }

        /// <summary>
        /// Seleciona o dia marcado na árvore e confere o dia, seus eventos, o último selecionado com seus dados (na tela também) e suas exceções.
        /// </summary>
        internal static void ConfereODia<T>(dynamic vm, Tela<T> tela, string dia, int[] eventos, string elemento, string excecoes)
        {
            TreeItem selecionado = DiaSelecionado(vm.Nodes);
            Assert.Equal(dia, selecionado.Texto);
            vm.NodeSelecionado = selecionado;
            Assert.Equal(eventos, ids((IEnumerable)vm.Eventos));
            Assert.Equal(eventos.Last(), (int)vm.EventoSelecionado.IdEvento);
            // The event data must show the element on its own line, indented by two spaces.
            Assert.Contains(Environment.NewLine + "  <" + elemento + ">", (string)vm.DadosDoEvento);
            Assert.Equal((string)vm.Evento.Dados, tela.DadosExibidos);
            Assert.Equal(excecoes, (string)vm.ExcecoesDoEvento);
        }

        /// <summary>
        /// Os eventos que a busca do texto deixa à vista; depois limpa a busca.
        /// </summary>
        internal static int[] Busca(dynamic vm, string texto)
        {
            vm.TextToSearch = texto;
            var achados = ids((IEnumerable)vm.Eventos);
            // Cleared so that later checks see all events again.
            vm.TextToSearch = "";
            return achados;
        }

        /// <summary>
        /// Ativa a integração lendo o arquivo dado, escolhe a conta e o centro de custos da tela de parâmetros e salva.
        /// </summary>
        internal static bool Ativa(dynamic parametros, string arquivo)
        {
            parametros.IsIntegracaoAtiva = true;
            // The file is resolved against the test's base directory, so it has to be in the
            // output folder.
            parametros.EnderecoDoServidor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, arquivo);
            parametros.SelecionaContaContabilConsumo();
            parametros.SelecionaCentroDeCustosConsumo();
            return parametros.Salva();
        }

        /// <summary>
        /// Sincroniza e seleciona o dia marcado na árvore, que tem de ser hoje.
        /// </summary>
        internal static void Sincroniza(dynamic vm)
        {
            vm.Sincroniza();
            vm.NodeSelecionado = DiaSelecionado(vm.Nodes);
            // The synchronisation's events are dated today, so today must be the selected day.
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), (string)vm.NodeSelecionado.Texto);
        }

        /// <summary>
        /// Confere as leituras dos abastecimentos que a sincronização gravou na data dada, todos com a conta de débito e o centro de custos dados.
        /// </summary>
        internal static void ConfereAbastecimentos(Ambiente ambiente, DateTime data, int conta, int centro, params string[] leituras)
        {
            var abastecimentos = ambiente.Servidor.Dados.Tabela("AbastecimentosDeCombustiveis").Where(a => (DateTime)a["DataReferencia"] == data);
            Assert.Equal(leituras, abastecimentos.Select(a => (string)a["CodigoDaLeitura"]));
            Assert.All(abastecimentos, a => Assert.Equal(new[] { conta, centro }, new[] { (int)a["IdContaDebito"], (int)a["IdCentroDeCusto"] }));
        }

        internal static string[] Linhas(string texto)
        {
            // Empty entries are kept, so a trailing line break would add an empty last line.
            return texto.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        }

        internal static ContaContabilDTO Conta(int codigoReduzido)
        {
            // Throws when no account, or more than one, has the code.
            return ContabilidadeGerencial.ListaContasContabeis(Login.SessionId).Single(c => c.CodigoReduzido == codigoReduzido);
        }

        internal static CentroDeCustoDTO Centro(string nome)
        {
            return ContabilidadeGerencial.ListaCentrosDeCustos(Login.SessionId).Single(c => c.Nome == nome);
        }

        internal static string[] ComErro(VmBase vm, params string[] campos)
        {
            // Only the "Informação obrigatória" message counts; other errors on a field are
            // ignored.
            return campos.Where(c => vm.GetErrors(c).Cast<string>().Contains("Informação obrigatória")).ToArray();
        }

        private static int[] ids(IEnumerable eventos)
        {
            return eventos.Cast<dynamic>().Select(e => (int)e.IdEvento).ToArray();
        }
    }
}
