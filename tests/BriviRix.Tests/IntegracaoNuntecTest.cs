using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriviRix.Interfaces;
using BriviRix.ViewModels;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;
using Xunit;

namespace BriviRix.Tests
{
    public class IntegracaoNuntecTest : IClassFixture<Ambiente>
    {
        private readonly Ambiente ambiente;

        public IntegracaoNuntecTest(Ambiente ambiente)
        {
            this.ambiente = ambiente;
            Login.Entra("admin");
        }

        private class Tela : IIntegracaoNuntecUserControl
        {
            public string DadosExibidos;
            public Func<ParametrosDeIntegracaoNuntecDTO, bool> Edita;

            public void ExibeDadosDoEvento(string dadosDoEvento) => DadosExibidos = dadosDoEvento;

            public bool EditaParametros(ParametrosDeIntegracaoNuntecDTO parametros) => Edita(parametros);
        }

        private class TelaDeParametros : IParametrosDeIntegracaoNuntecView
        {
            public ContaContabilDTO Conta;
            public CentroDeCustoDTO CentroDeCustos;

            public ContaContabilDTO SelecionaContaContabil(bool isMostrarContasInativas) => Conta;

            public CentroDeCustoDTO SelecionaCentroDeCustos() => CentroDeCustos;
        }

        [Fact]
        public void ListaEventosAlteraParametrosESincroniza()
        {
            using (var principal = new FPrincipal())
            using (var dialogos = new Dialogos())
            {
                principal.Show();
                var menu = (ToolStripMenuItem)principal.MainMenuStrip.Items[0];
                menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Integração Nuntec").PerformClick();
                Assert.Empty(principal.MdiChildren);
                Assert.Single(dialogos.Mensagens);
            }

            using (var dialogos = new Dialogos())
            {
                var tela = new Tela();
                var vm = new IntegracaoNuntecViewModel(tela);

                Assert.Equal("20/01/2025", IntegracaoCTASmartTest.diaSelecionado(vm.Nodes).Texto);
                vm.NodeSelecionado = IntegracaoCTASmartTest.diaSelecionado(vm.Nodes);
                Assert.Equal(new[] { 2, 3 }, vm.Eventos.Select(e => e.IdEvento));
                Assert.Equal(3, vm.EventoSelecionado.IdEvento);
                Assert.Contains(Environment.NewLine + "  <Transacao>", vm.DadosDoEvento);
                Assert.Equal(vm.Evento.Dados, tela.DadosExibidos);
                Assert.Equal("Leitura N-5410 (frota CA-002): item de imobilizado inativo.", vm.ExcecoesDoEvento);

                vm.TextToSearch = "noite";
                Assert.Equal(new[] { 3 }, vm.Eventos.Select(e => e.IdEvento));
                vm.TextToSearch = null;

                var contas = ContabilidadeGerencial.ListaContasContabeis(Login.SessionId);
                var centros = ContabilidadeGerencial.ListaCentrosDeCustos(Login.SessionId);
                tela.Edita = p =>
                {
                    var parametros = new ParametrosDeIntegracaoNuntecViewModel(new TelaDeParametros { Conta = contas.Single(c => c.CodigoReduzido == 431), CentroDeCustos = centros.Single(c => c.Nome == "Pecuária de corte") }, p);
                    parametros.IsIntegracaoAtiva = true;
                    parametros.EnderecoDoServidor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "leituras-nuntec.xml");
                    parametros.Senha = "nova senha";
                    parametros.SelecionaContaContabilConsumo();
                    parametros.SelecionaCentroDeCustosConsumo();
                    return parametros.Salva();
                };
                vm.AlteraParametros();
                Assert.Equal("nova senha", (string)ambiente.Servidor.Dados.Tabela("ParametrosDeIntegracaoNuntec").Single()["Senha"]);

                vm.Sincroniza();
                vm.NodeSelecionado = IntegracaoCTASmartTest.diaSelecionado(vm.Nodes);
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), vm.NodeSelecionado.Texto);
                var evento = ambiente.Servidor.Dados.Tabela("EventosDeIntegracaoNuntec").Single(e => (int)e["Id"] == vm.Evento.Id);
                Assert.Equal(new[] { 4, 2, 2 }, new[] { (int)evento["NumeroDeItens"], (int)evento["NumeroDeSucessos"], (int)evento["NumeroDeExcecoes"] });
                Assert.Equal(new[]
                {
                    "Leitura N-5502 (frota CA-002): item de imobilizado inativo.",
                    "Leitura N-5503 (frota TR-002): quantidade inválida (0,00)."
                }, vm.ExcecoesDoEvento.Split(new[] { Environment.NewLine }, StringSplitOptions.None));

                var abastecimentos = ambiente.Servidor.Dados.Tabela("AbastecimentosDeCombustiveis")
                    .Where(a => (DateTime)a["DataReferencia"] == new DateTime(2025, 3, 11));
                Assert.Equal(new[] { "N-5501", "N-5504" }, abastecimentos.Select(a => (string)a["CodigoDaLeitura"]));
                Assert.All(abastecimentos, a => Assert.Equal(new[] { 3, 3 }, new[] { (int)a["IdContaDebito"], (int)a["IdCentroDeCusto"] }));
                Assert.Empty(dialogos.Mensagens);
            }
        }

        [Fact]
        public void ParametrosRecusamIntegracaoAtivaIncompletaEAceitamValidos()
        {
            var campos = new[] { "EnderecoDoServidor", "NomeDoUsuario", "Senha", "DescricaoDaContaContabilConsumo", "DescricaoDoCentroDeCustosConsumo" };
            var tela = new TelaDeParametros();
            var vm = new ParametrosDeIntegracaoNuntecViewModel(tela, new ParametrosDeIntegracaoNuntecDTO { IsIntegracaoAtiva = true, EnderecoDoServidor = "leituras-nuntec.xml" });

            Assert.False(vm.Salva());
            Assert.Equal(new[] { "NomeDoUsuario", "Senha", "DescricaoDaContaContabilConsumo" }, IntegracaoCTASmartTest.comErro(vm, campos));

            vm.NomeDoUsuario = "frota";
            vm.Senha = "segredo";
            tela.Conta = ContabilidadeGerencial.ListaContasContabeis(Login.SessionId).Single(c => c.CodigoReduzido == 413);
            vm.SelecionaContaContabilConsumo();
            Assert.False(vm.Salva());
            Assert.Equal(new[] { "DescricaoDoCentroDeCustosConsumo" }, IntegracaoCTASmartTest.comErro(vm, campos));

            tela.CentroDeCustos = ContabilidadeGerencial.ListaCentrosDeCustos(Login.SessionId).First();
            vm.SelecionaCentroDeCustosConsumo();
            Assert.True(vm.Salva());
            Assert.Equal("frota", (string)ambiente.Servidor.Dados.Tabela("ParametrosDeIntegracaoNuntec").Single()["NomeDoUsuario"]);
        }
    }
}
