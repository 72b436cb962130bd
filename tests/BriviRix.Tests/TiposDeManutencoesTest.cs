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

        private static TiposDeManutencoesView abrePeloMenu(FPrincipal principal)
        {
            principal.Show();
            var menu = (ToolStripMenuItem)principal.MainMenuStrip.Items[0];
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Tipos de manutenção").PerformClick();
            return principal.MdiChildren.OfType<TiposDeManutencoesView>().Single();
        }

        private static string[] descricoes(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Descricao"].Value).ToArray();
        }

        private static void seleciona(DataGridView grid, string descricao)
        {
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Descricao"].Value == descricao).Cells[0];
        }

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
                var tela = abrePeloMenu(principal);
                var grid = Dialogos.Campo<DataGridView>(tela, "grid");
                var semeados = ambiente.Servidor.Dados.Tabela("TiposDeManutencoes").Count;
                Assert.Equal(semeados, grid.Rows.Count);

                using (new Dialogos(f => edita(f, "Alinhamento")))
                {
                    Dialogos.Campo<ToolStripButton>(tela, "btIncluir").PerformClick();
                }
                Assert.Contains("Alinhamento", descricoes(grid));

                seleciona(grid, "Alinhamento");
                using (new Dialogos(f => edita(f, "Alinhamento e balanceamento")))
                {
                    Dialogos.Campo<ToolStripButton>(tela, "btAlterar").PerformClick();
                }

                seleciona(grid, "Alinhamento e balanceamento");
                bool somenteLeitura = false;
                using (new Dialogos(f =>
                {
                    somenteLeitura = Dialogos.Campo<TextBox>(f, "tbDescricao").ReadOnly && !Dialogos.Campo<Button>(f, "btSalvar").Visible;
                    Dialogos.Clica(f, "Fechar");
                }))
                {
                    Dialogos.Campo<ToolStripButton>(tela, "btConsultar").PerformClick();
                }
                Assert.True(somenteLeitura);

                Dialogos.Campo<ToolStripButton>(tela, "btAtualizar").PerformClick();
                Assert.Contains("Alinhamento e balanceamento", descricoes(grid));

                seleciona(grid, "Alinhamento e balanceamento");
                using (new Dialogos(f => Dialogos.Clica(f, "Yes")))
                {
                    Dialogos.Campo<ToolStripButton>(tela, "btExcluir").PerformClick();
                }
                Dialogos.Campo<ToolStripButton>(tela, "btAtualizar").PerformClick();
                Assert.DoesNotContain("Alinhamento e balanceamento", descricoes(grid));
                Assert.Equal(semeados, grid.Rows.Count);
            }
        }

        [Fact]
        public void DescricaoVaziaERecusadaComAMensagemDoViewModel()
        {
            using (var principal = new FPrincipal())
            {
                var tela = abrePeloMenu(principal);
                var dialogos = new Dialogos(f => edita(f, ""), f => Dialogos.Clica(f, "OK"), f => Dialogos.Clica(f, "Cancelar"));
                using (dialogos)
                {
                    Dialogos.Campo<ToolStripButton>(tela, "btIncluir").PerformClick();
                }

                Assert.Equal("Descrição não informada!", dialogos.Mensagens.Single().Trim());
                Assert.Equal(0, dialogos.Pendentes);
                Assert.Equal(ambiente.Servidor.Dados.Tabela("TiposDeManutencoes").Count, Dialogos.Campo<DataGridView>(tela, "grid").Rows.Count);
            }
        }

        [Fact]
        public void ErroDoServidorChegaATelaComSuaMensagem()
        {
            using (var principal = new FPrincipal())
            {
                var tela = abrePeloMenu(principal);
                var grid = Dialogos.Campo<DataGridView>(tela, "grid");
                var id = (int)grid.CurrentRow.Cells["Id"].Value;
                ambiente.Servidor.Dados.Exclui("TiposDeManutencoes", id, Login.SessionId, "TIPOS DE MANUTENÇÕES");

                var dialogos = new Dialogos(f => Dialogos.Clica(f, "Yes"), f => Dialogos.Clica(f, "OK"));
                using (dialogos)
                {
                    Dialogos.Campo<ToolStripButton>(tela, "btExcluir").PerformClick();
                }

                Assert.Equal($"Registro {id} não encontrado em TiposDeManutencoes.", dialogos.Mensagens.Last());
            }
        }

        [Fact]
        public void UsuarioSemAsFuncoesNaoVeOsBotoes()
        {
            Login.Entra("consulta");
            Assert.False(Login.PodeAcessar(948));

            using (var principal = new FPrincipal())
            {
                var tela = abrePeloMenu(principal);
                Assert.False(Dialogos.Campo<ToolStripButton>(tela, "btIncluir").Visible);
                Assert.False(Dialogos.Campo<ToolStripButton>(tela, "btAlterar").Visible);
                Assert.False(Dialogos.Campo<ToolStripButton>(tela, "btExcluir").Visible);
                Assert.True(Dialogos.Campo<ToolStripButton>(tela, "btConsultar").Visible);
            }

            Login.Entra("admin");
            Assert.True(Login.PodeAcessar(948));
        }
    }
}
