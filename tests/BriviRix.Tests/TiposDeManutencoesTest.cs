/*
 * Drives the maintenance types screen through its Windows Forms views, opened from the main form's
 * menu, and checks the grid against the TiposDeManutencoes table of the shared fixture's server.
 * The tests cover include, alter, consult and delete, the message for an empty description, a
 * server error reaching a dialog, and the toolbar shown to a user without rights. Each test logs
 * in as admin in the constructor, and the rights test switches user and then back. Handlers given
 * to Dialogos answer the dialogs that open while it is in scope.
 */
using System.Linq;
using System.Windows.Forms;
using BriviRix.Views;
using Facilities.classes;
using Xunit;

namespace BriviRix.Tests
{
    public class TiposDeManutencoesTest : IClassFixture<Ambiente>
    {
        private readonly Ambiente ambiente;

        public TiposDeManutencoesTest(Ambiente ambiente)
        {
            this.ambiente = ambiente;
            Login.Entra("admin");
        }

        private static void seleciona(Form tela, string descricao)
        {
            Dialogos.Seleciona(tela, r => (string)r.Cells["Descricao"].Value == descricao);
        }

        /// <summary>
        /// Used by both the include and alter dialogs: sets the description, then saves.
        /// </summary>
        private static void edita(Form dialogo, string descricao)
        {
            Dialogos.Campo<TextBox>(dialogo, "tbDescricao").Text = descricao;
            Dialogos.Clica(dialogo, "Salvar");
        }

        [Fact]
        public void IncluiAlteraConsultaEExcluiPelaTela()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<TiposDeManutencoesView>(principal, "Tipos de manutenção");
                var semeados = ambiente.Servidor.Dados.Tabela("TiposDeManutencoes").Count;
                Assert.Equal(semeados, Dialogos.Grid(tela).Rows.Count);

                using (new Dialogos(f => edita(f, "Alinhamento")))
                {
                    Dialogos.ClicaNoBotao(tela, "btIncluir");
                }
                Assert.Contains("Alinhamento", Dialogos.Coluna(tela, "Descricao"));

                seleciona(tela, "Alinhamento");
                using (new Dialogos(f => edita(f, "Alinhamento e balanceamento")))
                {
                    Dialogos.ClicaNoBotao(tela, "btAlterar");
                }

                seleciona(tela, "Alinhamento e balanceamento");
                bool somenteLeitura = false;
                using (new Dialogos(f =>
                {
                    // Consult mode requires both a read-only description and a hidden Save button.
                    somenteLeitura = Dialogos.Campo<TextBox>(f, "tbDescricao").ReadOnly && !Dialogos.Campo<Button>(f, "btSalvar").Visible;
                    Dialogos.Clica(f, "Fechar");
                }))
                {
                    Dialogos.ClicaNoBotao(tela, "btConsultar");
                }
                Assert.True(somenteLeitura);

                // Reloads the grid before checking for the altered description.
                Dialogos.ClicaNoBotao(tela, "btAtualizar");
                Assert.Contains("Alinhamento e balanceamento", Dialogos.Coluna(tela, "Descricao"));

                seleciona(tela, "Alinhamento e balanceamento");
                using (new Dialogos(f => Dialogos.Clica(f, "Yes")))
                {
                    Dialogos.ClicaNoBotao(tela, "btExcluir");
                }
                // The count returns to the seed because the row was both added and removed in this
                // test.
                Dialogos.ClicaNoBotao(tela, "btAtualizar");
                Assert.DoesNotContain("Alinhamento e balanceamento", Dialogos.Coluna(tela, "Descricao"));
                Assert.Equal(semeados, Dialogos.Grid(tela).Rows.Count);
            }
        }

        [Fact]
        public void DescricaoVaziaERecusadaComAMensagemDoViewModel()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<TiposDeManutencoesView>(principal, "Tipos de manutenção");
                // Handlers in order: save the empty description, acknowledge the message, then
                // cancel the dialog. Pendentes of zero checks that all three were used.
                var dialogos = new Dialogos(f => edita(f, ""), f => Dialogos.Clica(f, "OK"), f => Dialogos.Clica(f, "Cancelar"));
                using (dialogos)
                {
                    Dialogos.ClicaNoBotao(tela, "btIncluir");
                }

                // Compared after Trim, so line breaks around the message do not matter.
                Assert.Equal("Descrição não informada!", dialogos.Mensagens.Single().Trim());
                Assert.Equal(0, dialogos.Pendentes);
                Assert.Equal(ambiente.Servidor.Dados.Tabela("TiposDeManutencoes").Count, Dialogos.Grid(tela).Rows.Count);
            }
        }

        [Fact]
        public void ErroDoServidorChegaATelaComSuaMensagem()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<TiposDeManutencoesView>(principal, "Tipos de manutenção");
                var id = (int)Dialogos.Grid(tela).CurrentRow.Cells["Id"].Value;
                // The current row is deleted directly on the server while the grid still lists it.
                // The screen's own delete must then fail.
                ambiente.Servidor.Dados.Exclui("TiposDeManutencoes", id, Login.SessionId, "TIPOS DE MANUTENÇÕES");

                // Yes confirms the delete and OK closes the error. The server's not-found text
                // must be the last message.
                var dialogos = new Dialogos(f => Dialogos.Clica(f, "Yes"), f => Dialogos.Clica(f, "OK"));
                using (dialogos)
                {
                    Dialogos.ClicaNoBotao(tela, "btExcluir");
                }

                Assert.Equal($"Registro {id} não encontrado em TiposDeManutencoes.", dialogos.Mensagens.Last());
            }
        }

        [Fact]
        public void UsuarioSemAsFuncoesNaoVeOsBotoes()
        {
            Login.Entra("consulta");
            // Precondition: without access to 948 for consulta, the hidden-button checks below
            // would prove nothing.
            Assert.False(Login.PodeAcessar(948));

            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<TiposDeManutencoesView>(principal, "Tipos de manutenção");
                Assert.False(Dialogos.Campo<ToolStripButton>(tela, "btIncluir").Visible);
                Assert.False(Dialogos.Campo<ToolStripButton>(tela, "btAlterar").Visible);
                Assert.False(Dialogos.Campo<ToolStripButton>(tela, "btExcluir").Visible);
                Assert.True(Dialogos.Campo<ToolStripButton>(tela, "btConsultar").Visible);
            }

            // Switches back to admin and checks that access to 948 is restored.
            Login.Entra("admin");
            Assert.True(Login.PodeAcessar(948));
        }
    }
}
