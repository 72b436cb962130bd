/*
 * Drives the maintenance rules screen through its real Windows Forms views, opened from the main
 * form's menu. It checks results both in the grid and in the RegrasDeManutencao table of the
 * shared fixture's server. The tests cover listing, search, keyboard deletes, the include, alter,
 * consult and delete dialogs, validation messages, the filter panel, column choice, and exports to
 * a spreadsheet and a PDF. Dialogs that open are answered by handlers passed to Dialogos while it
 * is in scope. Private helpers reach protected members by reflection to simulate keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriviRix.Views;
using ClosedXML.Excel;
using Facilities.classes;
using GRBase.components;
using Newtonsoft.Json.Linq;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;

namespace BriviRix.Tests
{
    public class RegrasDeManutencaoTest : IClassFixture<Ambiente>
    {
        private readonly Ambiente ambiente;

        public RegrasDeManutencaoTest(Ambiente ambiente)
        {
            this.ambiente = ambiente;
            // The filter and column tests expect choices to persist in Preferencias between
            // openings of the screen. Clearing it here makes every test start from the defaults.
            ambiente.Servidor.Dados.Tabela("Preferencias").Clear();
            Login.Entra("admin");
        }

        /// <summary>
        /// Selects every grid row whose Id is in ids. Passing two ids gives the two-row selection
        /// that the bulk delete below needs.
        /// </summary>
        private static void seleciona(Form tela, params int[] ids)
        {
            Dialogos.Seleciona(tela, r => ids.Contains((int)r.Cells["Id"].Value));
        }

        /// <summary>
        /// Types into the lookup's inner text box and then simulates Enter, the way a user would
        /// confirm the lookup.
        /// </summary>
        private static void escolhe(Form dialogo, string lookup, string texto)
        {
            var caixa = Dialogos.Campo<LookupTextBox>(dialogo, lookup).TextBox;
            caixa.Text = texto;
            // OnKeyDown is protected on Control, hence reflection. Calling it raises the box's
            // KeyDown event just as a real key press would.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(caixa, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        private JObject regra(int id)
        {
            // Returns null when the id is absent, and the delete assertions rely on that.
            return ambiente.Servidor.Dados.Tabela("RegrasDeManutencao").FirstOrDefault(r => (int)r["Id"] == id);
        }

        private static void busca(Form tela, string texto)
        {
            // Fetches the screen's field named viewModel so that Dialogos.Busca can be given a
            // function reading its TextoParaBusca.
            var viewModel = Dialogos.Campo<BriviRix.ViewModels.RegrasDeManutencaoViewModel>(tela, "viewModel");
            Dialogos.Busca(tela, texto, () => viewModel.TextoParaBusca);
        }

        /// <summary>Tecla pressionada com o foco no controle dado: com KeyPreview, o KeyDown da tela a recebe antes dele.</summary>
        private static void tecla(Form tela, Control foco, Keys tecla)
        {
            foco.Focus();
            // Raised on the form rather than on foco. Focus is set first so that the form's
            // handler sees foco as the active control.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { new KeyEventArgs(tecla) });
        }

        /// <summary>
        /// Fills the dialog in field order. The cycle type picks the first-occurrence box by name:
        /// for example, "Horas" gives tbHorasPrimeiraOcorrencia. The dialog is then saved.
        /// </summary>
        private static void preenche(Form dialogo, string bem, string tipo, string tipoDeCiclo, string ciclo, string primeira)
        {
            escolhe(dialogo, "lookupItemDeImobilizado", bem);
            escolhe(dialogo, "lookupTipoDeManutencao", tipo);
            Dialogos.Campo<ComboBox>(dialogo, "cbTipoDeCiclo").SelectedItem = tipoDeCiclo;
            Dialogos.Digita(dialogo, "tbCiclo", ciclo);
            Dialogos.Digita(dialogo, "tb" + tipoDeCiclo + "PrimeiraOcorrencia", primeira);
            Dialogos.Clica(dialogo, "Salvar");
        }

        [Fact]
        public void ListaBuscaIncluiAlteraConsultaEExcluiPelaTela()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<RegrasDeManutencaoView>(principal, "Regras de manutenção");
                // Rows seeded by the fixture. With no filter applied, the grid must show every one
                // of them.
                var semeadas = ambiente.Servidor.Dados.Tabela("RegrasDeManutencao").Count;
                Assert.Equal(semeadas, Dialogos.Grid(tela).Rows.Count);
                // Position of CF-03 in the code column, used to read the same row from the other
                // columns.
                var colhedora = Array.IndexOf(Dialogos.Coluna(tela, "CodigoDeFrota"), "CF-03");
                Assert.Equal("365 Dias", Dialogos.Coluna(tela, "Ciclo")[colhedora]);
                Assert.Equal("15/01/2025", Dialogos.Coluna(tela, "PrimeiraOcorrencia")[colhedora]);

                busca(tela, "hilux");
                Assert.Equal(new[] { "CF-07" }, Dialogos.Coluna(tela, "CodigoDeFrota"));
                // Answers No to any confirmation, so nothing is deleted by the key presses.
                var teclas = new Dialogos(f => Dialogos.Clica(f, "No"));
                using (teclas)
                {
                    // The same Delete key is pressed twice. Only the grid-focused press may ask
                    // for confirmation, which is why exactly one message is expected.
                    tecla(tela, Dialogos.Grid(tela), Keys.Delete);
                    tecla(tela, Dialogos.Campo<TextBox>(tela, "tbLocalizar"), Keys.Delete);
                }
                Assert.Equal(new[] { "Confirma exclusão?" }, teclas.Mensagens);
                // An empty search brings all rows back before the include step counts them.
                busca(tela, "");

                string unidade = null;
                // Switching to Km must show the Km first-occurrence box, hide the date box and set
                // the unit label. The label is captured for checking after the dialog closes, and
                // the rule is then filled as Horas.
                using (new Dialogos(f =>
                {
                    Dialogos.Campo<ComboBox>(f, "cbTipoDeCiclo").SelectedItem = "Km";
                    unidade = Dialogos.Campo<Label>(f, "lbUnidade").Text;
                    Assert.True(Dialogos.Campo<NumericTextBox>(f, "tbKmPrimeiraOcorrencia").Visible);
                    Assert.False(Dialogos.Campo<DateTextBox>(f, "tbDataPrimeiraOcorrencia").Visible);
                    preenche(f, "valtra", "lubrificação", "Horas", "100", "7400");
                }))
                {
                    Dialogos.ClicaNoBotao(tela, "btIncluir");
                }
                Assert.Equal("Km", unidade);
                // The included rule is taken as the table's last row.
                var incluida = ambiente.Servidor.Dados.Tabela("RegrasDeManutencao").Last();
                Assert.Equal(semeadas + 1, Dialogos.Grid(tela).Rows.Count);
                // A Horas cycle stores its first occurrence as a decimal in
                // HorasPrimeiraOcorrencia and leaves DataPrimeiraOcorrencia null. 8 and 4 are the
                // ids the two lookups are expected to resolve.
                Assert.Equal(new object[] { 8, 4, "Horas", 100, 7400m, null }, new object[] { (int)incluida["IdItemDeImobilizado"], (int)incluida["IdTipoDeManutencao"], (string)incluida["TipoDeCiclo"], (int)incluida["Ciclo"], (decimal)incluida["HorasPrimeiraOcorrencia"], (DateTime?)incluida["DataPrimeiraOcorrencia"] });
                // The Ciclo column joins number and cycle type: 100 and Horas give "100 Horas".
                Assert.Contains("100 Horas", Dialogos.Coluna(tela, "Ciclo"));

                var id = (int)incluida["Id"];
                seleciona(tela, id);
                var digitados = new List<string>();
                // Changes the new rule to a 120-day cycle and types the date one character at a
                // time, recording the box text after each character.
                using (new Dialogos(f =>
                {
                    Dialogos.Digita(f, "tbCiclo", "120");
                    Dialogos.Campo<ComboBox>(f, "cbTipoDeCiclo").SelectedItem = "Dias";
                    var data = Dialogos.Campo<DateTextBox>(f, "tbDataPrimeiraOcorrencia").TextBox;
                    data.Clear();
                    foreach (var tecla in "15/03/2027")
                    {
                        data.AppendText(tecla.ToString());
                        digitados.Add(data.Text);
                    }
                    Dialogos.Clica(f, "Salvar");
                }))
                {
                    Dialogos.ClicaNoBotao(tela, "btAlterar");
                }
                // After each keystroke the box must hold exactly the characters typed so far, with
                // nothing inserted. The ten prefixes run from "1" to "15/03/2027".
                Assert.Equal(Enumerable.Range(1, 10).Select(n => "15/03/2027".Substring(0, n)), digitados);
                // Once switched to Dias, the first occurrence is stored in DataPrimeiraOcorrencia.
                Assert.Equal(new object[] { 120, "Dias", new DateTime(2027, 3, 15) }, new object[] { (int)regra(id)["Ciclo"], (string)regra(id)["TipoDeCiclo"], (DateTime?)regra(id)["DataPrimeiraOcorrencia"] });
                Assert.Contains("120 Dias", Dialogos.Coluna(tela, "Ciclo"));

                seleciona(tela, id);
                var somenteConsulta = false;
                using (new Dialogos(f =>
                {
                    // Consult mode is detected by the hidden Save button.
                    somenteConsulta = !Dialogos.Campo<Button>(f, "btSalvar").Visible;
                    Dialogos.Clica(f, "Fechar");
                }))
                {
                    Dialogos.ClicaNoBotao(tela, "btConsultar");
                }
                Assert.True(somenteConsulta);

                // Selects the new rule and rule 6 together, so one confirmed delete must remove
                // both. The count ends one below the seed because one of the two rows was added by
                // this test.
                seleciona(tela, id, 6);
                using (new Dialogos(f => Dialogos.Clica(f, "Yes")))
                {
                    Dialogos.ClicaNoBotao(tela, "btExcluir");
                }
                Assert.Null(regra(id));
                Assert.Null(regra(6));
                Assert.Equal(semeadas - 1, Dialogos.Grid(tela).Rows.Count);
            }
        }

        [Fact]
        public void RegraIncompletaERecusadaComAMensagemDoViewModel()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<RegrasDeManutencaoView>(principal, "Regras de manutenção");
                // Handlers for the include dialog, the message box and the close, in that order:
                // save the empty dialog, acknowledge the message, then cancel. Pendentes being
                // zero checks that each handler was used.
                var dialogos = new Dialogos(f => Dialogos.Clica(f, "Salvar"), f => Dialogos.Clica(f, "OK"), f => Dialogos.Clica(f, "Cancelar"));
                using (dialogos)
                {
                    Dialogos.ClicaNoBotao(tela, "btIncluir");
                }

                // All four missing fields arrive in one message, one per line, so the message is
                // split on CR and LF with empty pieces dropped.
                Assert.Equal(new[] { "Bem não informado!", "Tipo de manutenção não informado!", "Frequência não informada!", "Data da primeira manutenção não informada!" },
                    dialogos.Mensagens.Single().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                Assert.Equal(0, dialogos.Pendentes);
                // An unchanged row count confirms nothing was saved.
                Assert.Equal(ambiente.Servidor.Dados.Tabela("RegrasDeManutencao").Count, Dialogos.Grid(tela).Rows.Count);
            }
        }

        [Fact]
        public void FiltroAplicaCancelaVoltaAoUltimoAplicadoEContinuaAoReabrir()
        {
            // Counts the rules whose item id is 1, 2 or 7. The test expects this to equal the rows
            // left by the Tratores filter.
            var tratores = ambiente.Servidor.Dados.Tabela("RegrasDeManutencao").Count(r => new[] { 1, 2, 7 }.Contains((int)r["IdItemDeImobilizado"]));

            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<RegrasDeManutencaoView>(principal, "Regras de manutenção");
                var todas = Dialogos.Grid(tela).Rows.Count;
                Dialogos.Filtra(tela, "miCategorias", f => Dialogos.Marca(f, true, "Tratores"));
                Assert.Equal("Tratores", Dialogos.Rotulo(tela, "lbCategorias"));
                // Marking a category only updates the label. The grid changes only when
                // btAplicarFiltro is clicked.
                Assert.Equal(todas, Dialogos.Grid(tela).Rows.Count);
                Dialogos.Campo<Button>(tela, "btAplicarFiltro").PerformClick();
                Assert.Equal(tratores, Dialogos.Grid(tela).Rows.Count);

                Dialogos.Filtra(tela, "miUnidadesDeNegocio", f => Dialogos.Marca(f, true, "Fazenda Boa Vista", "Fazenda Santa Rita"));
                // With two choices, the label shows the first one and the number of others.
                Assert.Equal("Fazenda Boa Vista + 1", Dialogos.Rotulo(tela, "lbUnidadesDeNegocio"));
                // Cancel drops the pending unit choice, hides the filter buttons, and leaves the
                // applied category in place.
                Dialogos.Campo<Button>(tela, "btCancelarFiltro").PerformClick();
                Assert.Null(Dialogos.Rotulo(tela, "lbUnidadesDeNegocio"));
                Assert.False(Dialogos.Campo<FlowLayoutPanel>(tela, "panelBotoesDoFiltro").Visible);
                tela.Close();

                // Reopening must restore the last applied filter, not the cancelled one, and apply
                // it to the grid.
                tela = Dialogos.AbrePeloMenu<RegrasDeManutencaoView>(principal, "Regras de manutenção");
                Assert.Equal("Tratores", Dialogos.Rotulo(tela, "lbCategorias"));
                Assert.Equal(tratores, Dialogos.Grid(tela).Rows.Count);
                Assert.All(Dialogos.Coluna(tela, "NomeDaCategoriaDeImobilizado"), c => Assert.Equal("Tratores", c));
            }
        }

        [Fact]
        public void ColunaEscondidaContinuaEscondidaAoReabrir()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<RegrasDeManutencaoView>(principal, "Regras de manutenção");
                // Unticks Situação in the column chooser opened by btSelecionarColunas.
                using (new Dialogos(f => Dialogos.Marca(f, false, "Situação")))
                {
                    Dialogos.ClicaNoBotao(tela, "btSelecionarColunas");
                }
                Assert.False(Dialogos.Grid(tela).Columns["Situacao"].Visible);
                tela.Close();

                tela = Dialogos.AbrePeloMenu<RegrasDeManutencaoView>(principal, "Regras de manutenção");
                // The hidden column stays hidden after reopening, and the other columns are left
                // untouched.
                Assert.False(Dialogos.Grid(tela).Columns["Situacao"].Visible);
                Assert.True(Dialogos.Grid(tela).Columns["Ciclo"].Visible);
            }
        }

        /// <summary>
        /// Walks a parsed PDF content stream and yields the strings shown by the Tj and TJ
        /// operators, descending into sequences. TJ arrays mix strings with spacing numbers, and
        /// the numbers yield nothing. Text split across operators comes out in separate pieces.
        /// </summary>
        private static IEnumerable<string> textos(CObject objeto)
        {
            if (objeto is COperator operador && (operador.OpCode.Name == "Tj" || operador.OpCode.Name == "TJ"))
            {
                return operador.Operands.SelectMany(textos);
            }
            if (objeto is CString texto)
            {
                return new[] { texto.Value };
            }
            return objeto is CSequence sequencia ? sequencia.SelectMany(textos) : Enumerable.Empty<string>();
        }

        [Fact]
        public void ExportacoesGravamAsLinhasDaGradeEAsDescricoesDosFiltros()
        {
            using (var principal = new FPrincipal())
            {
                var tela = Dialogos.AbrePeloMenu<RegrasDeManutencaoView>(principal, "Regras de manutenção");
                Dialogos.Filtra(tela, "miCategorias", f => Dialogos.Marca(f, true, "Tratores"));
                Dialogos.Campo<Button>(tela, "btAplicarFiltro").PerformClick();
                var codigos = Dialogos.Coluna(tela, "CodigoDeFrota");
                var descricoes = Dialogos.Coluna(tela, "DescricaoDoItemDeImobilizado");

                // The spreadsheet must carry the filter description, the header, every description
                // of the filtered rows, and one cell per fleet code.
                using (var planilha = new XLWorkbook(Dialogos.Exporta(tela, "mnExportarParaExcel", ".xlsx")))
                {
                    var celulas = planilha.Worksheet(1).CellsUsed().Select(c => c.GetString()).ToList();
                    Assert.Contains("Categoria: Tratores", celulas);
                    Assert.Contains("Código de Frota", celulas);
                    Assert.All(descricoes, d => Assert.Contains(d, celulas));
                    // Counting cells that start with CF- catches extra or missing rows, provided
                    // only fleet codes start that way.
                    Assert.Equal(codigos.Length, celulas.Count(c => c.StartsWith("CF-")));
                }

                var orientacao = "";
                // The PDF export first opens the print setup dialog. Its orientation is read there
                // before clicking OK.
                var pdf = Dialogos.Exporta(tela, "mnExportarParaPdf", ".pdf", f =>
                {
                    orientacao = ((GRBase.generico.FConfiguraImpressao)f).cbOrientacao.Text;
                    Dialogos.Clica(f, "OK");
                });
                using (var documento = PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
                {
                    var texto = documento.Pages.Cast<PdfSharp.Pdf.PdfPage>().SelectMany(p => textos(ContentReader.ReadContent(p))).ToList();
                    Assert.Equal("Paisagem", orientacao);
                    // The landscape setting is confirmed on the page itself: width greater than
                    // height.
                    Assert.True(documento.Pages[0].Width.Point > documento.Pages[0].Height.Point);
                    Assert.Contains("Categoria: Tratores", texto);
                    // Both sides are sorted before comparing, so the PDF's text order does not
                    // matter, but every code and every repeat does.
                    Assert.Equal(codigos.OrderBy(c => c), texto.Where(t => t.StartsWith("CF-")).OrderBy(c => c));
                }
            }
        }
    }
}
