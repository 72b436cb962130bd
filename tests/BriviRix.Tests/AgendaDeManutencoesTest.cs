/*
 * Runs the maintenance-schedule screen end to end: adding, changing, viewing, logging, attaching,
 * exporting, searching, sorting and filtering. Results are checked against the
 * ManutencoesAgendadas and ItensDeImobilizado tables of the fixture's server data. Grid rows are
 * read through their bound AgendaDeManutencoesViewModel.ItemVM, so the helpers find records by Id
 * rather than by position. Forms opened by clicks are answered by Dialogos handlers given in the
 * order the forms are expected. The filter test requires filters to survive closing and reopening
 * the screen, and each test starts with an empty Preferencias table, the per-user store that
 * Seguranca writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            // Saved preferences are cleared before signing in, so filters kept by one test do not
            // carry into the next; the shared fixture keeps every table between tests.
            ambiente.Servidor.Dados.Tabela("Preferencias").Clear();
            Login.Entra("admin");
        }

        private static AgendaDeManutencoesDTO.Item[] itens(Form tela)
        {
            // This works only while every row's DataBoundItem is an ItemVM; any other bound type
            // makes the cast throw.
            return Dialogos.Grid(tela).Rows.Cast<DataGridViewRow>().Select(r => ((AgendaDeManutencoesViewModel.ItemVM)r.DataBoundItem).Item).ToArray();
        }

        private static int[] ids(Form tela)
        {
            return itens(tela).Select(i => i.Id).ToArray();
        }

        /// <summary>
        /// The row index is the id's position in ids, which reads the same rows in the same order.
        /// An id that is not shown gives -1, and Rows[-1] throws.
        /// </summary>
        private static DataGridViewRow linha(Form tela, int id)
        {
            return Dialogos.Grid(tela).Rows[Array.IndexOf(ids(tela), id)];
        }

        /// <summary>
        /// The three cells that show a maintenance cycle: current, planned and done.
        /// </summary>
        private static object[] ciclo(Form tela, int id)
        {
            return new[] { "Atual", "Previsto", "Realizado" }.Select(c => linha(tela, id).Cells[c].Value).ToArray();
        }

        private static void seleciona(Form tela, int id)
        {
            Dialogos.Seleciona(tela, r => ((AgendaDeManutencoesViewModel.ItemVM)r.DataBoundItem).Item.Id == id);
        }

        /// <summary>
        /// Picks the first list item whose caption contains the text. With no match FindIndex gives
        /// -1, which leaves nothing selected before OK is clicked.
        /// </summary>
        private static void escolhe(Form dialogo, string texto)
        {
            var lista = Dialogos.Campo<ListBox>(dialogo, "lista");
            lista.SelectedIndex = lista.Items.Cast<Domain.selectable.SelectableItem>().ToList().FindIndex(i => i.Caption.Contains(texto));
            Dialogos.Clica(dialogo, "OK");
        }

        private static void busca(Form tela, string texto)
        {
            var viewModel = Dialogos.Campo<AgendaDeManutencoesViewModel>(tela, "viewModel");
            // TextoBusca is passed as a getter, so Busca reads the view model's value when it
            // needs it rather than once here.
            Dialogos.Busca(tela, texto, () => viewModel.TextoBusca);
        }

        private decimal leitura(int idDoBem)
        {
            // Single throws unless exactly one asset has that Id.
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
                var tela = Dialogos.AbrePeloMenu<AgendaDeManutencoesView>(principal, "Agenda de manutenções");
                var semeadas = ambiente.Servidor.Dados.Tabela("ManutencoesAgendadas").Count;
                // This grid has no totals row, so its row count equals the number of seeded
                // records.
                Assert.Equal(semeadas, Dialogos.Grid(tela).Rows.Count);
                // Three cycle kinds come from the seed. Maintenance 2 shows hours with the current
                // reading of asset 7. Maintenance 4 shows dates and no current value. Maintenance
                // 7 shows km for asset 11 with nothing done yet. The expected texts use the same
                // format strings, so they follow the current culture.
                Assert.Equal(new object[] { leitura(7).ToString("#,##0.00 horas"), 4500m.ToString("#,##0.00 horas"), 4505m.ToString("#,##0.00 horas") }, ciclo(tela, 2));
                Assert.Equal(new object[] { null, "15/01/2026", "20/01/2026" }, ciclo(tela, 4));
                Assert.Equal(new object[] { leitura(11).ToString("#,##0.00 km"), 155000m.ToString("#,##0.00 km"), null }, ciclo(tela, 7));

                // The handlers run in order: the asset list, the maintenance-type list, the
                // cycle-type list, then the edit form with the planned km.
                using (new Dialogos(f => escolhe(f, "VL-001"), f => escolhe(f, "Troca de filtros"), f => escolhe(f, "Km"),
                    f => { Dialogos.Digita(f, "tbKmPrevisto", "50000"); Dialogos.Clica(f, "Salvar"); }))
                {
                    Dialogos.ClicaNoBotao(tela, "btIncluir");
                }
                // The new record is taken as the last row of the table.
                var id = (int)ambiente.Servidor.Dados.Tabela("ManutencoesAgendadas").Last()["Id"];
                // The chosen captions are expected to resolve to asset 6 and type 3, stored with a
                // Km cycle and the typed value.
                Assert.Equal(new object[] { 6, 3, "Km", 50000m }, new object[] { (int)manutencao(id)["IdItemDeImobilizado"], (int)manutencao(id)["IdTipoDeManutencao"], (string)manutencao(id)["TipoDeCiclo"], (decimal)manutencao(id)["KmPrevisto"] });
                Assert.Equal(new object[] { leitura(6).ToString("#,##0.00 km"), 50000m.ToString("#,##0.00 km"), null }, ciclo(tela, id));
                Dialogos.AutoFiltra(tela, "NomeDaCategoriaDeImobilizado", f => Dialogos.Marca(f, false));
                Assert.Contains(id, ids(tela));

                seleciona(tela, id);
                // The first handler saves without a date and is refused, and the second answers
                // that message with OK. The third, run on the edit form that is still open, adds
                // the date and saves.
                var alteracao = new Dialogos(f => { Dialogos.Digita(f, "tbKmRealizado", "50210"); Dialogos.Clica(f, "Salvar"); }, f => Dialogos.Clica(f, "OK"),
                    f => { Dialogos.Campo<DateTextBox>(f, "tbDataRealizada").TextBox.Text = "05/12/2026"; Dialogos.Clica(f, "Salvar"); });
                using (alteracao)
                {
                    Dialogos.ClicaNoBotao(tela, "btAlterar");
                }
                Assert.Equal("Data da realização não informada!", alteracao.Mensagens.Single().Trim());
                // The date is stored as ISO text at midnight, so a plain string comparison works.
                Assert.Equal(new object[] { 50210m, "2026-12-05T00:00:00" }, new object[] { (decimal)manutencao(id)["KmRealizado"], (string)manutencao(id)["DataRealizada"] });
                Assert.Equal(50210m.ToString("#,##0.00 km"), ciclo(tela, id)[2]);

                seleciona(tela, id);
                var somenteConsulta = false;
                using (new Dialogos(f => { somenteConsulta = !Dialogos.Campo<Button>(f, "btSalvar").Visible; Dialogos.Clica(f, "Fechar"); }))
                {
                    Dialogos.ClicaNoBotao(tela, "btConsultar");
                }
                Assert.True(somenteConsulta);

                string[] transacoes = null;
                using (new Dialogos(f => { transacoes = Dialogos.Coluna(f, "Descricao"); Dialogos.Clica(f, "Fechar"); }))
                {
                    Dialogos.ClicaNoBotao(tela, "mnConsultarLog");
                }
                Assert.Equal(new[] { "Inclusão", "Alteração" }, transacoes);

                // The files go in a fresh folder under the temp path, so their names cannot clash
                // with other runs.
                var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
                File.WriteAllText(Path.Combine(pasta, "nota.txt"), "Nota fiscal 4471");
                File.WriteAllText(Path.Combine(pasta, "laudo.txt"), "Laudo do filtro");
                using (new Dialogos(f =>
                {
                    // In the file dialog, the editable plain ComboBox is taken as the file-name
                    // box. Two quoted paths select both files at once.
                    Dialogos.Todos<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = $"\"{pasta}/nota.txt\" \"{pasta}/laudo.txt\"";
                    Dialogos.Clica(f, "Open");
                }))
                {
                    Dialogos.ClicaNoBotao(tela, "mnAnexarDocumentos");
                }
                // The folder is deleted before the attachments are opened, so the later read of
                // the opened file shows the content was kept when it was attached.
                Directory.Delete(pasta, true);

                string[] anexos = null;
                // NovosArquivos is expected to give the .txt files created while the action runs.
                // Opening row 1 picks the second attachment.
                var abertos = Dialogos.NovosArquivos(".txt", () =>
                {
                    using (new Dialogos(f =>
                    {
                        anexos = Dialogos.Coluna(f, "NomeDoArquivo");
                        Dialogos.Grid(f).CurrentCell = Dialogos.Grid(f).Rows[1].Cells[0];
                        Dialogos.Clica(f, "Abrir");
                        Dialogos.Clica(f, "Fechar");
                    }))
                    {
                        Dialogos.ClicaNoBotao(tela, "mnConsultarAnexos");
                    }
                });
                Assert.Equal(new[] { "nota.txt", "laudo.txt" }, anexos);
                // Exactly one new file is expected, and it holds the second attachment's text.
                Assert.Equal("Laudo do filtro", File.ReadAllText(abertos.Single()));

                using (var xlsx = new XLWorkbook(Dialogos.Exporta(tela, "mnExportarParaExcel", ".xlsx")))
                {
                    var codigos = Dialogos.Coluna(tela, "CodigoDeFrota").ToList();
                    // Only first-column cells that match a fleet code are kept, so headers and
                    // other cells are ignored, while their order must match the grid.
                    Assert.Equal(codigos, xlsx.Worksheet(1).Column(1).CellsUsed().Select(c => c.GetString()).Where(codigos.Contains));
                }
                var pdf = Dialogos.Exporta(tela, "mnExportarParaPdf", ".pdf", f => Dialogos.Clica(f, "OK"));
                // A PDF file begins with the %PDF header.
                Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));

                seleciona(tela, id);
                using (new Dialogos(f => Dialogos.Clica(f, "Yes")))
                {
                    Dialogos.ClicaNoBotao(tela, "btExcluir");
                }
                // Deleting removes the record from the server table and brings the grid back to
                // the seeded count.
                Assert.Null(manutencao(id));
                Assert.Equal(semeadas, Dialogos.Grid(tela).Rows.Count);
                Dialogos.AutoFiltra(tela, "NomeDaCategoriaDeImobilizado", f => Dialogos.Marca(f, false));
                Assert.DoesNotContain(id, ids(tela));

                // The search ignores case, so lower-case text still finds the Hilux asset, and
                // Atualizar keeps the search in force.
                busca(tela, "hilux");
                Assert.Equal(new[] { 6 }, ids(tela));
                Dialogos.ClicaNoBotao(tela, "btAtualizar");
                Assert.Equal(new[] { 6 }, ids(tela));
                busca(tela, "");
                Assert.Equal(semeadas, ids(tela).Length);

                // The first sort click is ascending, and a second click on the same column
                // reverses it.
                Dialogos.Ordena(tela, "CodigoDeFrota");
                Assert.Equal(itens(tela).Select(i => i.CodigoDeFrota).OrderBy(c => c), itens(tela).Select(i => i.CodigoDeFrota));
                Dialogos.Ordena(tela, "CodigoDeFrota");
                Assert.Equal(itens(tela).Select(i => i.CodigoDeFrota).OrderByDescending(c => c), itens(tela).Select(i => i.CodigoDeFrota));

                // Worked out before filtering: the rows outside Tratores that must remain once
                // that category is unmarked.
                var outras = itens(tela).Where(i => i.NomeDaCategoriaDeImobilizado != "Tratores").Select(i => i.Id).OrderBy(i => i).ToArray();
                Assert.Equal(new[] { "NomeDaCategoriaDeImobilizado" }, Dialogos.AutoFiltra(tela, "NomeDaCategoriaDeImobilizado", f => Dialogos.Marca(f, false, "Tratores")));
                Assert.Equal(outras, ids(tela).OrderBy(i => i));
            }
        }

        [Fact]
        public void CadaFiltroAplicaMostraORotuloCancelaEContinuaAoReabrir()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<AgendaDeManutencoesView>(principal, "Agenda de manutenções");
                var todas = itens(tela);
                var regras = new List<Func<AgendaDeManutencoesDTO.Item, bool>>();
                // Applies the pending filter, then requires the grid to hold exactly the snapshot
                // items that pass every rule added so far. Filters of different kinds therefore
                // combine, and row order does not matter.
                void aplicaEConfere(Func<AgendaDeManutencoesDTO.Item, bool> regra)
                {
                    Dialogos.Campo<Button>(tela, "btAplicarFiltro").PerformClick();
                    regras.Add(regra);
                    Assert.Equal(todas.Where(i => regras.All(r => r(i))).Select(i => i.Id).OrderBy(i => i), ids(tela).OrderBy(i => i));
                }

                Dialogos.Filtra(tela, "miCategorias", f => Dialogos.Marca(f, true, "Tratores", "Colhedoras"));
                // With two categories marked, the label shows one name and a count of the rest.
                Assert.Equal("Colhedoras + 1", Dialogos.Rotulo(tela, "lbCategorias"));
                aplicaEConfere(i => i.NomeDaCategoriaDeImobilizado == "Tratores" || i.NomeDaCategoriaDeImobilizado == "Colhedoras");

                Dialogos.Filtra(tela, "miTiposDeManutencao", f => Dialogos.Marca(f, true, "Revisão geral", "Lubrificação"));
                Assert.Equal("Lubrificação + 1", Dialogos.Rotulo(tela, "lbTiposDeManutencao"));
                // The two marked types are checked by their ids, 2 and 4.
                aplicaEConfere(i => i.IdTipoDeManutencao == 2 || i.IdTipoDeManutencao == 4);

                Dialogos.Filtra(tela, "miSituacoes", f => Dialogos.Marca(f, true, "A Realizar"));
                Assert.Equal("A Realizar", Dialogos.Rotulo(tela, "lbSituacoes"));
                aplicaEConfere(i => i.DataRealizada == null);

                Dialogos.Filtra(tela, "miUnidadesDeNegocio", f => Dialogos.Marca(f, true, "Fazenda Santa Rita"));
                Assert.Equal("Fazenda Santa Rita", Dialogos.Rotulo(tela, "lbUnidadesDeNegocio"));
                aplicaEConfere(i => i.NomeDaUnidadeDeNegocio == "Fazenda Santa Rita");

                Dialogos.Filtra(tela, "miPeriodoRealizacao", f =>
                {
                    Dialogos.Campo<DateTimePicker>(f, "dtDataInicial").Value = new DateTime(2026, 11, 1);
                    Dialogos.Campo<DateTimePicker>(f, "dtDataFinal").Value = new DateTime(2027, 1, 31);
                    Dialogos.Clica(f, "OK");
                });
                Assert.Equal("01/11/2026 a 31/01/2027", Dialogos.Rotulo(tela, "lbPeriodoRealizacao"));
                // A record's date is its realized date when it has one, otherwise its planned
                // date, and both bounds are inclusive.
                aplicaEConfere(i => (i.DataRealizada ?? i.DataPrevista) >= new DateTime(2026, 11, 1) && (i.DataRealizada ?? i.DataPrevista) <= new DateTime(2027, 1, 31));
                Assert.Equal(new[] { 5 }, ids(tela));

                // Marking another situation changes the label at once, before the filter is
                // applied.
                Dialogos.Filtra(tela, "miSituacoes", f => Dialogos.Marca(f, true, "Realizada"));
                Assert.Equal("Realizada, A Realizar", Dialogos.Rotulo(tela, "lbSituacoes"));
                // Cancelling discards the change that was not applied, restoring the label and
                // hiding the filter buttons.
                Dialogos.Campo<Button>(tela, "btCancelarFiltro").PerformClick();
                Assert.Equal("A Realizar", Dialogos.Rotulo(tela, "lbSituacoes"));
                Assert.False(Dialogos.Campo<FlowLayoutPanel>(tela, "panelBotoesDoFiltro").Visible);
                tela.Close();

                // Reopening the screen must bring back the applied filters and their labels.
                tela = Dialogos.AbrePeloMenu<AgendaDeManutencoesView>(principal, "Agenda de manutenções");
                Assert.Equal(new[] { 5 }, ids(tela));
                Assert.Equal(new[] { "Colhedoras + 1", "Lubrificação + 1", "Fazenda Santa Rita", "01/11/2026 a 31/01/2027", "A Realizar" },
                    new[] { "lbCategorias", "lbTiposDeManutencao", "lbUnidadesDeNegocio", "lbPeriodoRealizacao", "lbSituacoes" }.Select(l => Dialogos.Rotulo(tela, l)));
            }
        }
    }
}
