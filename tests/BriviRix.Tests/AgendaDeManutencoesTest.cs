using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriviRix.ViewModels;
using BriviRix.Views;
using ClosedXML.Excel;
using Facilities.classes;
using GRBase.components;
using DataTransfer.DTO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BriviRix.Tests
{
    public class AgendaDeManutencoesTest : IClassFixture<Ambiente>
    {
        private readonly Ambiente ambiente;

        public AgendaDeManutencoesTest(Ambiente ambiente)
        {
            this.ambiente = ambiente;
            ambiente.Servidor.Dados.Tabela("Preferencias").Clear();
            Login.Entra("admin");
        }

        private static AgendaDeManutencoesView abrePeloMenu(FPrincipal principal)
        {
            principal.Show();
            var menu = (ToolStripMenuItem)principal.MainMenuStrip.Items[0];
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Agenda de manutenções").PerformClick();
            return principal.MdiChildren.OfType<AgendaDeManutencoesView>().Single();
        }

        private static DataGridView grid(Form tela)
        {
            return Dialogos.Campo<DataGridView>(tela, "grid");
        }

        private static AgendaDeManutencoesDTO.Item[] itens(Form tela)
        {
            return grid(tela).Rows.Cast<DataGridViewRow>().Select(r => ((AgendaDeManutencoesViewModel.ItemVM)r.DataBoundItem).Item).ToArray();
        }

        private static int[] ids(Form tela)
        {
            return itens(tela).Select(i => i.Id).ToArray();
        }

        private static DataGridViewRow linha(Form tela, int id)
        {
            return grid(tela).Rows[Array.IndexOf(ids(tela), id)];
        }

        private static object[] ciclo(Form tela, int id)
        {
            return new[] { "Atual", "Previsto", "Realizado" }.Select(c => linha(tela, id).Cells[c].Value).ToArray();
        }

        private static void seleciona(Form tela, params int[] idsSelecionados)
        {
            grid(tela).CurrentCell = linha(tela, idsSelecionados[0]).Cells[0];
            grid(tela).ClearSelection();
            idsSelecionados.ToList().ForEach(id => linha(tela, id).Selected = true);
        }

        private static void clica(Form tela, string botao)
        {
            Dialogos.Campo<ToolStripItem>(tela, botao).PerformClick();
        }

        // O clique num item de menu suspenso (o PerformClick do Mono não chega ao ItemClicked do menu).
        private static void clicaItem(ToolStrip menu, ToolStripItem item)
        {
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(item) });
        }

        private static void marca(Form dialogo, bool marcado, params string[] textos)
        {
            var lista = Dialogos.Todos<CheckedListBox>(dialogo).Single();
            foreach (var texto in textos)
            {
                lista.SetItemChecked(lista.Items.IndexOf(texto), marcado);
            }
            Dialogos.Clica(dialogo, "OK");
        }

        private static void filtra(Form tela, string item, Action<Form> resposta)
        {
            using (new Dialogos(resposta))
            {
                clicaItem(Dialogos.Campo<ContextMenuStrip>(tela, "mnFiltros"), Dialogos.Campo<ToolStripMenuItem>(tela, item));
            }
        }

        private static string rotulo(Form tela, string filtro)
        {
            var botao = Dialogos.Campo<FilterButton>(tela, filtro);
            return botao.Visible ? botao.Text.Text : null;
        }

        private static void escolhe(Form dialogo, string texto)
        {
            var lista = Dialogos.Campo<ListBox>(dialogo, "lista");
            lista.SelectedIndex = lista.Items.Cast<Domain.selectable.SelectableItem>().ToList().FindIndex(i => i.Caption.Contains(texto));
            Dialogos.Clica(dialogo, "OK");
        }

        private static void digita(Form dialogo, string campo, string texto)
        {
            var caixa = Dialogos.Campo<NumericTextBox>(dialogo, campo);
            caixa.Text = texto;
            caixa.DataBindings["Text"].WriteValue();
        }

        private static void busca(Form tela, string texto)
        {
            var viewModel = Dialogos.Campo<AgendaDeManutencoesViewModel>(tela, "viewModel");
            Dialogos.Campo<TextBox>(tela, "tbLocalizar").Text = texto;
            var limite = DateTime.Now.AddSeconds(5);
            while ((viewModel.TextoBusca ?? "") != texto && DateTime.Now < limite)
            {
                Application.DoEvents();
            }
        }

        private static string[] novosArquivos(string extensao, Action acao)
        {
            var antes = Directory.GetFiles(Path.GetTempPath(), "BriviRix_*" + extensao);
            acao();
            return Directory.GetFiles(Path.GetTempPath(), "BriviRix_*" + extensao).Except(antes).ToArray();
        }

        private decimal leitura(int idDoBem)
        {
            return (decimal)ambiente.Servidor.Dados.Tabela("ItensDeImobilizado").Single(b => (int)b["Id"] == idDoBem)["HorimetroOdometroAtual"];
        }

        private JObject manutencao(int id)
        {
            return ambiente.Servidor.Dados.Tabela("ManutencoesAgendadas").FirstOrDefault(m => (int)m["Id"] == id);
        }

        [Fact]
        public void IncluiAlteraConsultaExcluiComLogAnexosExportacoesBuscaOrdemEAutoFiltro()
        {
            using (var principal = new FPrincipal())
            {
                var tela = abrePeloMenu(principal);
                var semeadas = ambiente.Servidor.Dados.Tabela("ManutencoesAgendadas").Count;
                Assert.Equal(semeadas, grid(tela).Rows.Count);
                Assert.Equal(new object[] { leitura(7).ToString("#,##0.00 horas"), 4500m.ToString("#,##0.00 horas"), 4505m.ToString("#,##0.00 horas") }, ciclo(tela, 2));
                Assert.Equal(new object[] { null, "15/01/2026", "20/01/2026" }, ciclo(tela, 4));
                Assert.Equal(new object[] { leitura(11).ToString("#,##0.00 km"), 155000m.ToString("#,##0.00 km"), null }, ciclo(tela, 7));

                using (new Dialogos(f => escolhe(f, "VL-001"), f => escolhe(f, "Troca de filtros"), f => escolhe(f, "Km"),
                    f => { digita(f, "tbKmPrevisto", "50000"); Dialogos.Clica(f, "Salvar"); }))
                {
                    clica(tela, "btIncluir");
                }
                var id = (int)ambiente.Servidor.Dados.Tabela("ManutencoesAgendadas").Last()["Id"];
                Assert.Equal(new object[] { 6, 3, "Km", 50000m }, new object[] { (int)manutencao(id)["IdItemDeImobilizado"], (int)manutencao(id)["IdTipoDeManutencao"], (string)manutencao(id)["TipoDeCiclo"], (decimal)manutencao(id)["KmPrevisto"] });
                Assert.Equal(new object[] { leitura(6).ToString("#,##0.00 km"), 50000m.ToString("#,##0.00 km"), null }, ciclo(tela, id));

                seleciona(tela, id);
                var alteracao = new Dialogos(f => { digita(f, "tbKmRealizado", "50210"); Dialogos.Clica(f, "Salvar"); }, f => Dialogos.Clica(f, "OK"),
                    f => { Dialogos.Campo<DateTextBox>(f, "tbDataRealizada").TextBox.Text = "05/12/2026"; Dialogos.Clica(f, "Salvar"); });
                using (alteracao)
                {
                    clica(tela, "btAlterar");
                }
                Assert.Equal("Data da realização não informada!", alteracao.Mensagens.Single().Trim());
                Assert.Equal(new object[] { 50210m, "2026-12-05T00:00:00" }, new object[] { (decimal)manutencao(id)["KmRealizado"], (string)manutencao(id)["DataRealizada"] });
                Assert.Equal(50210m.ToString("#,##0.00 km"), ciclo(tela, id)[2]);

                seleciona(tela, id);
                var somenteConsulta = false;
                using (new Dialogos(f => { somenteConsulta = !Dialogos.Campo<Button>(f, "btSalvar").Visible; Dialogos.Clica(f, "Fechar"); }))
                {
                    clica(tela, "btConsultar");
                }
                Assert.True(somenteConsulta);

                string[] transacoes = null;
                using (new Dialogos(f => { transacoes = Dialogos.Campo<DataGridView>(f, "grid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Descricao"].Value).ToArray(); Dialogos.Clica(f, "Fechar"); }))
                {
                    clica(tela, "mnAtualizar");
                }
                Assert.Equal(new[] { "Inclusão", "Alteração" }, transacoes);

                var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
                File.WriteAllText(Path.Combine(pasta, "nota.txt"), "Nota fiscal 4471");
                File.WriteAllText(Path.Combine(pasta, "laudo.txt"), "Laudo do filtro");
                using (new Dialogos(f =>
                {
                    Dialogos.Todos<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = $"\"{pasta}/nota.txt\" \"{pasta}/laudo.txt\"";
                    Dialogos.Clica(f, "Open");
                }))
                {
                    clica(tela, "mnAnexarDocumentos");
                }
                Directory.Delete(pasta, true);

                string[] anexos = null;
                var abertos = novosArquivos(".txt", () =>
                {
                    using (new Dialogos(f =>
                    {
                        var lista = Dialogos.Campo<DataGridView>(f, "grid");
                        anexos = lista.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["NomeDoArquivo"].Value).ToArray();
                        lista.CurrentCell = lista.Rows[1].Cells[0];
                        Dialogos.Clica(f, "Abrir");
                        Dialogos.Clica(f, "Fechar");
                    }))
                    {
                        clica(tela, "mnConsultarAnexos");
                    }
                });
                Assert.Equal(new[] { "nota.txt", "laudo.txt" }, anexos);
                Assert.Equal("Laudo do filtro", File.ReadAllText(abertos.Single()));

                var planilha = novosArquivos(".xlsx", () => { using (new Dialogos()) clica(tela, "mnExportarParaExcel"); }).Single();
                using (var xlsx = new XLWorkbook(planilha))
                {
                    var codigos = grid(tela).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["CodigoDeFrota"].Value).ToList();
                    Assert.Equal(codigos, xlsx.Worksheet(1).Column(1).CellsUsed().Select(c => c.GetString()).Where(codigos.Contains));
                }
                var pdf = novosArquivos(".pdf", () => { using (new Dialogos(f => Dialogos.Clica(f, "OK"))) clica(tela, "mnExportarParaPdf"); }).Single();
                Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));

                seleciona(tela, id);
                using (new Dialogos(f => Dialogos.Clica(f, "Yes")))
                {
                    clica(tela, "btExcluir");
                }
                Assert.Null(manutencao(id));
                Assert.Equal(semeadas, grid(tela).Rows.Count);

                busca(tela, "hilux");
                Assert.Equal(new[] { 6 }, ids(tela));
                busca(tela, "");

                var ordena = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                var codigo = new DataGridViewCellMouseEventArgs(grid(tela).Columns["CodigoDeFrota"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                ordena.Invoke(grid(tela), new object[] { codigo });
                Assert.Equal(itens(tela).Select(i => i.CodigoDeFrota).OrderBy(c => c), itens(tela).Select(i => i.CodigoDeFrota));
                ordena.Invoke(grid(tela), new object[] { codigo });
                Assert.Equal(itens(tela).Select(i => i.CodigoDeFrota).OrderByDescending(c => c), itens(tela).Select(i => i.CodigoDeFrota));

                var btFiltrar = Dialogos.Campo<ToolStripDropDownButton>(tela, "btFiltrar");
                var categoria = btFiltrar.DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == "NomeDaCategoriaDeImobilizado");
                var outras = itens(tela).Where(i => i.NomeDaCategoriaDeImobilizado != "Tratores").Select(i => i.Id).OrderBy(i => i).ToArray();
                using (new Dialogos(f => marca(f, false, "Tratores")))
                {
                    typeof(ToolStripDropDownItem).GetMethod("OnDropDownItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(btFiltrar, new object[] { new ToolStripItemClickedEventArgs(categoria) });
                }
                Assert.Equal(outras, ids(tela).OrderBy(i => i));
                tela.GetType().GetMethod("btFiltrar_DropDownOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { btFiltrar, EventArgs.Empty });
                Assert.Equal(new[] { categoria }, btFiltrar.DropDownItems.Cast<ToolStripItem>().Where(i => i.Image != null));
            }
        }

        [Fact]
        public void CadaFiltroAplicaMostraORotuloCancelaEContinuaAoReabrir()
        {
            using (var principal = new FPrincipal())
            {
                var tela = abrePeloMenu(principal);
                var todas = itens(tela);
                var regras = new List<Func<AgendaDeManutencoesDTO.Item, bool>>();
                void aplicaEConfere(Func<AgendaDeManutencoesDTO.Item, bool> regra)
                {
                    Dialogos.Campo<Button>(tela, "btAplicarFiltro").PerformClick();
                    regras.Add(regra);
                    Assert.Equal(todas.Where(i => regras.All(r => r(i))).Select(i => i.Id).OrderBy(i => i), ids(tela).OrderBy(i => i));
                }

                filtra(tela, "miCategorias", f => marca(f, true, "Tratores", "Colhedoras"));
                Assert.Equal("Colhedoras + 1", rotulo(tela, "lbCategorias"));
                aplicaEConfere(i => i.NomeDaCategoriaDeImobilizado == "Tratores" || i.NomeDaCategoriaDeImobilizado == "Colhedoras");

                filtra(tela, "miTiposDeManutencao", f => marca(f, true, "Revisão geral", "Lubrificação"));
                Assert.Equal("Lubrificação + 1", rotulo(tela, "lbTiposDeManutencao"));
                aplicaEConfere(i => i.IdTipoDeManutencao == 2 || i.IdTipoDeManutencao == 4);

                filtra(tela, "miSituacoes", f => marca(f, true, "A Realizar"));
                Assert.Equal("A Realizar", rotulo(tela, "lbSituacoes"));
                aplicaEConfere(i => i.DataRealizada == null);

                filtra(tela, "miUnidadesDeNegocio", f => marca(f, true, "Fazenda Santa Rita"));
                Assert.Equal("Fazenda Santa Rita", rotulo(tela, "lbUnidadesDeNegocio"));
                aplicaEConfere(i => i.NomeDaUnidadeDeNegocio == "Fazenda Santa Rita");

                filtra(tela, "miPeriodoRealizacao", f =>
                {
                    Dialogos.Campo<DateTimePicker>(f, "dtDataInicial").Value = new DateTime(2026, 11, 1);
                    Dialogos.Campo<DateTimePicker>(f, "dtDataFinal").Value = new DateTime(2027, 1, 31);
                    Dialogos.Clica(f, "OK");
                });
                Assert.Equal("01/11/2026 a 31/01/2027", rotulo(tela, "lbPeriodoRealizacao"));
                aplicaEConfere(i => (i.DataRealizada ?? i.DataPrevista) >= new DateTime(2026, 11, 1) && (i.DataRealizada ?? i.DataPrevista) <= new DateTime(2027, 1, 31));
                Assert.Equal(new[] { 5 }, ids(tela));

                filtra(tela, "miSituacoes", f => marca(f, true, "Realizada"));
                Assert.Equal("Realizada, A Realizar", rotulo(tela, "lbSituacoes"));
                Dialogos.Campo<Button>(tela, "btCancelarFiltro").PerformClick();
                Assert.Equal("A Realizar", rotulo(tela, "lbSituacoes"));
                Assert.False(Dialogos.Campo<FlowLayoutPanel>(tela, "panelBotoesDoFiltro").Visible);
                tela.Close();

                tela = abrePeloMenu(principal);
                Assert.Equal(new[] { 5 }, ids(tela));
                Assert.Equal(new[] { "Colhedoras + 1", "Lubrificação + 1", "Fazenda Santa Rita", "01/11/2026 a 31/01/2027", "A Realizar" },
                    new[] { "lbCategorias", "lbTiposDeManutencao", "lbUnidadesDeNegocio", "lbPeriodoRealizacao", "lbSituacoes" }.Select(l => rotulo(tela, l)));
            }
        }
    }
}
