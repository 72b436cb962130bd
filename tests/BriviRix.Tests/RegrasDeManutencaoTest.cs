using System;
using System.Collections.Generic;
using System.IO;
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
            ambiente.Servidor.Dados.Tabela("Preferencias").Clear();
            Login.Entra("admin");
        }

        internal static RegrasDeManutencaoView abrePeloMenu(FPrincipal principal)
        {
            principal.Show();
            var menu = (ToolStripMenuItem)principal.MainMenuStrip.Items[0];
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Regras de manutenção").PerformClick();
            return principal.MdiChildren.OfType<RegrasDeManutencaoView>().Single();
        }

        private static DataGridView grid(Form tela)
        {
            return Dialogos.Campo<DataGridView>(tela, "grid");
        }

        private static string[] coluna(Form tela, string nome)
        {
            return grid(tela).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[nome].Value)).ToArray();
        }

        private static void seleciona(Form tela, params int[] ids)
        {
            var linhas = grid(tela).Rows.Cast<DataGridViewRow>().Where(r => ids.Contains((int)r.Cells["Id"].Value)).ToList();
            grid(tela).CurrentCell = linhas[0].Cells["Id"];
            grid(tela).ClearSelection();
            linhas.ForEach(l => l.Selected = true);
        }

        private static void clica(Form tela, string botao)
        {
            Dialogos.Campo<ToolStripButton>(tela, botao).PerformClick();
        }

        private static void filtra(Form tela, string item, params string[] marcados)
        {
            using (new Dialogos(f =>
            {
                var lista = Dialogos.Campo<CheckedListBox>(f, "lista");
                foreach (var texto in marcados)
                {
                    lista.SetItemChecked(lista.Items.IndexOf(texto), true);
                }
                Dialogos.Clica(f, "OK");
            }))
            {
                // O clique num item do menu de filtros (o PerformClick do Mono não chega ao ItemClicked do menu).
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Dialogos.Campo<ContextMenuStrip>(tela, "mnFiltros"), new object[] { new ToolStripItemClickedEventArgs(Dialogos.Campo<ToolStripMenuItem>(tela, item)) });
            }
        }

        private static void escolhe(Form dialogo, string lookup, string texto)
        {
            var caixa = Dialogos.Campo<LookupTextBox>(dialogo, lookup).TextBox;
            caixa.Text = texto;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(caixa, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        private static void digita(Form dialogo, string campo, string texto)
        {
            var caixa = Dialogos.Campo<NumericTextBox>(dialogo, campo);
            caixa.Text = texto;
            caixa.DataBindings["Text"].WriteValue();
        }

        private JObject regra(int id)
        {
            return ambiente.Servidor.Dados.Tabela("RegrasDeManutencao").FirstOrDefault(r => (int)r["Id"] == id);
        }

        private static void busca(RegrasDeManutencaoView tela, string texto)
        {
            var viewModel = Dialogos.Campo<BriviRix.ViewModels.RegrasDeManutencaoViewModel>(tela, "viewModel");
            Dialogos.Campo<TextBox>(tela, "tbLocalizar").Text = texto;
            var limite = DateTime.Now.AddSeconds(5);
            while ((viewModel.TextoParaBusca ?? "") != texto && DateTime.Now < limite)
            {
                Application.DoEvents();
            }
        }

        private static void preenche(Form dialogo, string bem, string tipo, string tipoDeCiclo, string ciclo, string primeira)
        {
            escolhe(dialogo, "lookupItemDeImobilizado", bem);
            escolhe(dialogo, "lookupTipoDeManutencao", tipo);
            Dialogos.Campo<ComboBox>(dialogo, "cbTipoDeCiclo").SelectedItem = tipoDeCiclo;
            digita(dialogo, "tbCiclo", ciclo);
            digita(dialogo, "tb" + tipoDeCiclo + "PrimeiraOcorrencia", primeira);
            Dialogos.Clica(dialogo, "Salvar");
        }

        [Fact]
        public void ListaBuscaIncluiAlteraConsultaEExcluiPelaTela()
        {
            using (var principal = new FPrincipal())
            {
                var tela = abrePeloMenu(principal);
                var semeadas = ambiente.Servidor.Dados.Tabela("RegrasDeManutencao").Count;
                Assert.Equal(semeadas, grid(tela).Rows.Count);
                var colhedora = Array.IndexOf(coluna(tela, "CodigoDeFrota"), "CF-03");
                Assert.Equal("365 Dias", coluna(tela, "Ciclo")[colhedora]);
                Assert.Equal("15/01/2025", coluna(tela, "PrimeiraOcorrencia")[colhedora]);

                busca(tela, "hilux");
                Assert.Equal(new[] { "CF-07" }, coluna(tela, "CodigoDeFrota"));
                busca(tela, "");

                string unidade = null;
                using (new Dialogos(f =>
                {
                    Dialogos.Campo<ComboBox>(f, "cbTipoDeCiclo").SelectedItem = "Km";
                    unidade = Dialogos.Campo<Label>(f, "lbUnidade").Text;
                    Assert.True(Dialogos.Campo<NumericTextBox>(f, "tbKmPrimeiraOcorrencia").Visible);
                    Assert.False(Dialogos.Campo<DateTextBox>(f, "tbDataPrimeiraOcorrencia").Visible);
                    preenche(f, "valtra", "lubrificação", "Horas", "100", "7400");
                }))
                {
                    clica(tela, "btIncluir");
                }
                Assert.Equal("Km", unidade);
                var incluida = ambiente.Servidor.Dados.Tabela("RegrasDeManutencao").Last();
                Assert.Equal(semeadas + 1, grid(tela).Rows.Count);
                Assert.Equal(new object[] { 8, 4, "Horas", 100, 7400m, null }, new object[] { (int)incluida["IdItemDeImobilizado"], (int)incluida["IdTipoDeManutencao"], (string)incluida["TipoDeCiclo"], (int)incluida["Ciclo"], (decimal)incluida["HorasPrimeiraOcorrencia"], (DateTime?)incluida["DataPrimeiraOcorrencia"] });
                Assert.Contains("100 Horas", coluna(tela, "Ciclo"));

                var id = (int)incluida["Id"];
                seleciona(tela, id);
                var digitados = new List<string>();
                using (new Dialogos(f =>
                {
                    digita(f, "tbCiclo", "120");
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
                    clica(tela, "btAlterar");
                }
                Assert.Equal(Enumerable.Range(1, 10).Select(n => "15/03/2027".Substring(0, n)), digitados);
                Assert.Equal(new object[] { 120, "Dias", new DateTime(2027, 3, 15) }, new object[] { (int)regra(id)["Ciclo"], (string)regra(id)["TipoDeCiclo"], (DateTime?)regra(id)["DataPrimeiraOcorrencia"] });
                Assert.Contains("120 Dias", coluna(tela, "Ciclo"));

                seleciona(tela, id);
                var somenteConsulta = false;
                using (new Dialogos(f =>
                {
                    somenteConsulta = !Dialogos.Campo<Button>(f, "btSalvar").Visible;
                    Dialogos.Clica(f, "Fechar");
                }))
                {
                    clica(tela, "btConsultar");
                }
                Assert.True(somenteConsulta);

                seleciona(tela, id, 6);
                using (new Dialogos(f => Dialogos.Clica(f, "Yes")))
                {
                    clica(tela, "btExcluir");
                }
                Assert.Null(regra(id));
                Assert.Null(regra(6));
                Assert.Equal(semeadas - 1, grid(tela).Rows.Count);
            }
        }

        [Fact]
        public void RegraIncompletaERecusadaComAMensagemDoViewModel()
        {
            using (var principal = new FPrincipal())
            {
                var tela = abrePeloMenu(principal);
                var dialogos = new Dialogos(f => Dialogos.Clica(f, "Salvar"), f => Dialogos.Clica(f, "OK"), f => Dialogos.Clica(f, "Cancelar"));
                using (dialogos)
                {
                    clica(tela, "btIncluir");
                }

                Assert.Equal(new[] { "Bem não informado!", "Tipo de manutenção não informado!", "Frequência não informada!", "Data da primeira manutenção não informada!" },
                    dialogos.Mensagens.Single().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                Assert.Equal(0, dialogos.Pendentes);
                Assert.Equal(ambiente.Servidor.Dados.Tabela("RegrasDeManutencao").Count, grid(tela).Rows.Count);
            }
        }

        [Fact]
        public void FiltroAplicaCancelaVoltaAoUltimoAplicadoEContinuaAoReabrir()
        {
            var tratores = ambiente.Servidor.Dados.Tabela("RegrasDeManutencao").Count(r => new[] { 1, 2, 7 }.Contains((int)r["IdItemDeImobilizado"]));

            using (var principal = new FPrincipal())
            {
                var tela = abrePeloMenu(principal);
                var todas = grid(tela).Rows.Count;
                filtra(tela, "miCategorias", "Tratores");
                Assert.Equal("Tratores", Dialogos.Campo<FilterButton>(tela, "lbCategorias").Text.Text);
                Assert.Equal(todas, grid(tela).Rows.Count);
                Dialogos.Campo<Button>(tela, "btAplicarFiltro").PerformClick();
                Assert.Equal(tratores, grid(tela).Rows.Count);

                filtra(tela, "miUnidadesDeNegocio", "Fazenda Boa Vista", "Fazenda Santa Rita");
                Assert.Equal("Fazenda Boa Vista + 1", Dialogos.Campo<FilterButton>(tela, "lbUnidadesDeNegocio").Text.Text);
                Dialogos.Campo<Button>(tela, "btCancelarFiltro").PerformClick();
                Assert.False(Dialogos.Campo<FilterButton>(tela, "lbUnidadesDeNegocio").Visible);
                Assert.False(Dialogos.Campo<FlowLayoutPanel>(tela, "panelBotoesDoFiltro").Visible);
                tela.Close();

                tela = abrePeloMenu(principal);
                Assert.True(Dialogos.Campo<FilterButton>(tela, "lbCategorias").Visible);
                Assert.Equal(tratores, grid(tela).Rows.Count);
                Assert.All(coluna(tela, "NomeDaCategoriaDeImobilizado"), c => Assert.Equal("Tratores", c));
            }
        }

        [Fact]
        public void ColunaEscondidaContinuaEscondidaAoReabrir()
        {
            using (var principal = new FPrincipal())
            {
                var tela = abrePeloMenu(principal);
                using (new Dialogos(f =>
                {
                    var lista = Dialogos.Campo<CheckedListBox>(f, "lista");
                    lista.SetItemChecked(lista.Items.IndexOf("Situação"), false);
                    Dialogos.Clica(f, "OK");
                }))
                {
                    clica(tela, "btSelecionarColunas");
                }
                Assert.False(grid(tela).Columns["Situacao"].Visible);
                tela.Close();

                tela = abrePeloMenu(principal);
                Assert.False(grid(tela).Columns["Situacao"].Visible);
                Assert.True(grid(tela).Columns["Ciclo"].Visible);
            }
        }

        private static string exporta(Form tela, string item, string extensao, params Action<Form>[] respostas)
        {
            var antes = DateTime.Now.AddSeconds(-1);
            using (new Dialogos(respostas.Concat(new Action<Form>[] { f => Dialogos.Clica(f, "OK") }).ToArray()))
            {
                Dialogos.Campo<ToolStripMenuItem>(tela, item).PerformClick();
            }
            return new DirectoryInfo(Path.GetTempPath()).GetFiles("BriviRix_*" + extensao)
                .Where(a => a.LastWriteTime >= antes).OrderBy(a => a.LastWriteTime).Last().FullName;
        }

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
                var tela = abrePeloMenu(principal);
                filtra(tela, "miCategorias", "Tratores");
                Dialogos.Campo<Button>(tela, "btAplicarFiltro").PerformClick();
                var codigos = coluna(tela, "CodigoDeFrota");
                var descricoes = coluna(tela, "DescricaoDoItemDeImobilizado");

                using (var planilha = new XLWorkbook(exporta(tela, "mnExportarParaExcel", ".xlsx")))
                {
                    var celulas = planilha.Worksheet(1).CellsUsed().Select(c => c.GetString()).ToList();
                    Assert.Contains("Categoria: Tratores", celulas);
                    Assert.Contains("Código de Frota", celulas);
                    Assert.All(descricoes, d => Assert.Contains(d, celulas));
                    Assert.Equal(codigos.Length, celulas.Count(c => c.StartsWith("CF-")));
                }

                var orientacao = "";
                var pdf = exporta(tela, "mnExportarParaPdf", ".pdf", f =>
                {
                    orientacao = ((GRBase.generico.FConfiguraImpressao)f).cbOrientacao.Text;
                    Dialogos.Clica(f, "OK");
                });
                using (var documento = PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
                {
                    var texto = documento.Pages.Cast<PdfSharp.Pdf.PdfPage>().SelectMany(p => textos(ContentReader.ReadContent(p))).ToList();
                    Assert.Equal("Paisagem", orientacao);
                    Assert.True(documento.Pages[0].Width.Point > documento.Pages[0].Height.Point);
                    Assert.Contains("Categoria: Tratores", texto);
                    Assert.Equal(codigos.OrderBy(c => c), texto.Where(t => t.StartsWith("CF-")).OrderBy(c => c));
                }
            }
        }
    }
}
