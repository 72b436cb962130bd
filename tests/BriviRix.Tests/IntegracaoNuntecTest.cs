/*
 * Runs the integration screen logic end to end against the in-memory server held by the shared
 * Ambiente fixture. Without opening any form, it checks the day's events and the search, then
 * parameter editing, then a synchronisation run and its counts, and finally validation of the
 * parameters view model. The private Tela and TelaDeParametros classes pair the generic Integracao
 * fakes with the interfaces the view models take. Results are read straight from the fixture's
 * tables.
 */
using System;
using System.Linq;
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
            // xUnit builds a new instance for each test, so this login runs before every test. The
            // Ambiente fixture is shared by the whole class.
            Login.Entra("admin");
        }

        /// <summary>
        /// Declares no members, so the language requires the base fake to supply every member of
        /// the interface. This is what lets it be passed to the view model.
        /// </summary>
        private class Tela : Integracao.Tela<ParametrosDeIntegracaoNuntecDTO>, IIntegracaoNuntecUserControl
        {
        }

        private class TelaDeParametros : Integracao.TelaDeParametros, IParametrosDeIntegracaoNuntecView
        {
        }

        [Fact]
        public void ListaEventosAlteraParametrosESincroniza()
        {
            Integracao.MenuAvisaENaoAbreATela("Integração Nuntec");

            // The check at the end that Mensagens is empty covers the whole flow inside this
            // block.
            using (var dialogos = new Dialogos())
            {
                var tela = new Tela();
                var vm = new IntegracaoNuntecViewModel(tela);

                Integracao.ConfereODia(vm, tela, "20/01/2025", new[] { 2, 3 }, "Transacao", "Leitura N-5410 (frota CA-002): item de imobilizado inativo.");
                // Searching "noite" must narrow the listed events to the single entry 3.
                Assert.Equal(new[] { 3 }, Integracao.Busca(vm, "noite"));

                // Edita receives the current parameters p and returns the result of
                // Integracao.Ativa. It must be assigned before AlteraParametros runs.
                tela.Edita = p =>
                {
                    var parametros = new ParametrosDeIntegracaoNuntecViewModel(new TelaDeParametros { Conta = Integracao.Conta(431), CentroDeCustos = Integracao.Centro("Pecuária de corte") }, p);
                    parametros.Senha = "nova senha";
                    return Integracao.Ativa(parametros, "leituras-nuntec.xml");
                };
                vm.AlteraParametros();
                // There is a single parameters row, and it must now hold the new password.
                Assert.Equal("nova senha", (string)ambiente.Servidor.Dados.Tabela("ParametrosDeIntegracaoNuntec").Single()["Senha"]);

                Integracao.Sincroniza(vm);
                var evento = ambiente.Servidor.Dados.Tabela("EventosDeIntegracaoNuntec").Single(e => (int)e["Id"] == vm.Evento.Id);
                // Four items, two successes and two exceptions. The two exception lines below
                // match that count.
                Assert.Equal(new[] { 4, 2, 2 }, new[] { (int)evento["NumeroDeItens"], (int)evento["NumeroDeSucessos"], (int)evento["NumeroDeExcecoes"] });
                Assert.Equal(new[]
                {
                    "Leitura N-5502 (frota CA-002): item de imobilizado inativo.",
                    "Leitura N-5503 (frota TR-002): quantidade inválida (0,00)."
                }, Integracao.Linhas(vm.ExcecoesDoEvento));

                // N-5501 and N-5504 are the two readings missing from the exception list above.
                Integracao.ConfereAbastecimentos(ambiente, new DateTime(2025, 3, 11), 3, 3, "N-5501", "N-5504");
                Assert.Empty(dialogos.Mensagens);
            }
        }

        [Fact]
        public void ParametrosRecusamIntegracaoAtivaIncompletaEAceitamValidos()
        {
            var campos = new[] { "EnderecoDoServidor", "NomeDoUsuario", "Senha", "DescricaoDaContaContabilConsumo", "DescricaoDoCentroDeCustosConsumo" };
            var tela = new TelaDeParametros();
            // The integration is active but only the server address is filled, so the other
            // required fields are expected to fail.
            var vm = new ParametrosDeIntegracaoNuntecViewModel(tela, new ParametrosDeIntegracaoNuntecDTO { IsIntegracaoAtiva = true, EnderecoDoServidor = "leituras-nuntec.xml" });

            Assert.False(vm.Salva());
            // The cost centre is absent from this first error list but appears in the second one,
            // after the earlier fields become valid.
            Assert.Equal(new[] { "NomeDoUsuario", "Senha", "DescricaoDaContaContabilConsumo" }, Integracao.ComErro(vm, campos));

            vm.NomeDoUsuario = "frota";
            vm.Senha = "segredo";
            tela.Conta = Integracao.Conta(413);
            // The account is placed on the fake view first and then picked through the view model.
            // The cost centre below follows the same order.
            vm.SelecionaContaContabilConsumo();
            Assert.False(vm.Salva());
            Assert.Equal(new[] { "DescricaoDoCentroDeCustosConsumo" }, Integracao.ComErro(vm, campos));

            // Takes the first cost centre the accounting service lists for the current session.
            tela.CentroDeCustos = ContabilidadeGerencial.ListaCentrosDeCustos(Login.SessionId).First();
            vm.SelecionaCentroDeCustosConsumo();
            Assert.True(vm.Salva());
            Assert.Equal("frota", (string)ambiente.Servidor.Dados.Tabela("ParametrosDeIntegracaoNuntec").Single()["NomeDoUsuario"]);
        }
    }
}
