using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GRBase.components;

namespace BriviRix.Tests
{
    /// <summary>
    /// Responde, em ordem, aos diálogos modais que a tela abre (como faria o usuário) e guarda o texto das mensagens.
    /// </summary>
    public sealed class Dialogos : IDisposable
    {
        private readonly Queue<Action<Form>> respostas;
        /// <summary>
        /// A form stays here from the tick that picks it until its queued answer has run. This
        /// stops later ticks from answering it twice.
        /// </summary>
        private readonly HashSet<Form> emAtendimento = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while a message loop runs. So atende
        /// runs inside the dialog's own ShowDialog loop.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        /// <summary>
        /// Only the first failure is kept.
        /// </summary>
        private Exception falha;

        public List<string> Mensagens { get; } = new List<string>();

        public Dialogos(params Action<Form>[] respostas)
        {
            this.respostas = new Queue<Action<Form>>(respostas);
            timer.Tick += atende;
            timer.Start();
        }

        public int Pendentes => respostas.Count;

        public static void Clica(Form form, string texto)
        {
            // Only a visible button counts, and First throws when none matches.
            Todos<Button>(form).First(b => b.Text == texto && b.Visible).PerformClick();
        }

        public static IEnumerable<T> Todos<T>(Control pai) where T : Control
        {
            foreach (Control filho in pai.Controls)
            {
                if (filho is T t)
                {
                    yield return t;
                }

                // Depth first: each control comes before its children.
                foreach (var neto in Todos<T>(filho))
                {
                    yield return neto;
                }
            }
        }

        public static T Campo<T>(object objeto, string nome)
        {
            // Reads a private instance field by name. Private fields declared in a base class are
            // not found this way.
            return (T)objeto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        /// <summary>
        /// Clica no item de texto dado do menu Frota da janela principal.
        /// </summary>
        public static void ClicaNoMenu(FPrincipal principal, string item)
        {
            principal.Show();
            // The Frota menu must be the first item of the main menu.
            var menu = (ToolStripMenuItem)principal.MainMenuStrip.Items[0];
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
        }

        /// <summary>
        /// Abre a tela pelo item de texto dado do menu Frota e devolve a filha MDI do tipo dela.
        /// </summary>
        public static T AbrePeloMenu<T>(FPrincipal principal, string item) where T : Form
        {
            ClicaNoMenu(principal, item);
            // Single throws unless exactly one child of that type is open.
            return principal.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Clica no botão (ou item de menu) de nome dado da barra de ferramentas da tela.
        /// </summary>
        public static void ClicaNoBotao(Form tela, string nome)
        {
            Campo<ToolStripItem>(tela, nome).PerformClick();
        }

        /// <summary>
        /// A grade (o campo grid) da tela ou do diálogo.
        /// </summary>
        public static DataGridView Grid(Form tela)
        {
            return Campo<DataGridView>(tela, "grid");
        }

        /// <summary>
        /// O texto que cada linha da grade mostra na coluna dada.
        /// </summary>
        public static string[] Coluna(Form tela, string nome)
        {
            // FormattedValue is the text as displayed, and the total row is included.
            return Grid(tela).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[nome].FormattedValue)).ToArray();
        }

        /// <summary>
        /// Torna atual a primeira linha da grade que atende à condição e seleciona todas as que atendem.
        /// </summary>
        public static void Seleciona(Form tela, Func<DataGridViewRow, bool> condicao)
        {
            var linhas = Grid(tela).Rows.Cast<DataGridViewRow>().Where(condicao).ToList();
            // Throws when no row matches.
            Grid(tela).CurrentCell = linhas[0].Cells[0];
            // Setting CurrentCell can change the selection, so the selection is cleared after it
            // and then rebuilt.
            Grid(tela).ClearSelection();
            linhas.ForEach(l => l.Selected = true);
        }

        /// <summary>
        /// Clica no cabeçalho da coluna dada da grade (ordena por ela).
        /// </summary>
        public static void Ordena(Form tela, string coluna)
        {
            // Calls the protected handler directly. Row index −1 marks the header, with one left
            // click.
            invoca(Grid(tela), "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(Grid(tela).Columns[coluna].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        /// <summary>
        /// Informa as datas do período da tela e clica em OK.
        /// </summary>
        public static void Periodo(Form tela, string inicial, string final)
        {
            Campo<DateTextBox>(tela, "tbDataInicial").TextBox.Text = inicial;
            Campo<DateTextBox>(tela, "tbDataFinal").TextBox.Text = final;
            Campo<Button>(tela, "btOk").PerformClick();
        }

        /// <summary>
        /// Digita o texto no campo numérico dado e o grava no que está ligado a ele.
        /// </summary>
        public static void Digita(Form dialogo, string campo, string texto)
        {
            var caixa = Campo<NumericTextBox>(dialogo, campo);
            caixa.Text = texto;
            // WriteValue pushes the text to the bound source now, without waiting for validation
            // or a change of focus.
            caixa.DataBindings["Text"].WriteValue();
        }

        /// <summary>
        /// Escreve o texto na busca da tela e espera o view model recebê-lo.
        /// </summary>
        public static void Busca(Form tela, string texto, Func<string> recebido)
        {
            Campo<TextBox>(tela, "tbLocalizar").Text = texto;
            // Pumps events for up to 5 seconds; null counts as empty. On timeout it returns
            // without error, and the caller's assertion decides.
            var limite = DateTime.Now.AddSeconds(5);
            while ((recebido() ?? "") != texto && DateTime.Now < limite)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Marca ou desmarca as opções dadas na lista de opções do diálogo e clica em OK.
        /// </summary>
        public static void Marca(Form dialogo, bool marcado, params string[] opcoes)
        {
            var lista = Todos<CheckedListBox>(dialogo).Single();
            foreach (var opcao in opcoes)
            {
                // An option not in the list gives index −1, and SetItemChecked then throws.
                lista.SetItemChecked(lista.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == opcao), marcado);
            }
            Clica(dialogo, "OK");
        }

        /// <summary>
        /// Clica no item dado do menu de filtros da tela e responde ao diálogo dele (o PerformClick do Mono não chega ao ItemClicked do menu).
        /// </summary>
        public static void Filtra(Form tela, string item, Action<Form> resposta)
        {
            using (new Dialogos(resposta))
            {
                invoca(Campo<ContextMenuStrip>(tela, "mnFiltros"), "OnItemClicked", new ToolStripItemClickedEventArgs(Campo<ToolStripMenuItem>(tela, item)));
            }
        }

        /// <summary>
        /// O texto do rótulo de filtro dado, ou null se ele não está à vista.
        /// </summary>
        public static string Rotulo(Form tela, string filtro)
        {
            var botao = Campo<FilterButton>(tela, filtro);
            return botao.Visible ? botao.Text.Text : null;
        }

        /// <summary>
        /// Filtra pela coluna dada no botão Filtrar da tela, respondendo ao diálogo, e devolve as colunas que o botão mostra filtradas.
        /// </summary>
        public static string[] AutoFiltra(Form tela, string coluna, Action<Form> resposta)
        {
            var filtrar = Campo<ToolStripDropDownButton>(tela, "btFiltrar");
            using (new Dialogos(resposta))
            {
                invoca(filtrar, "OnDropDownItemClicked", new ToolStripItemClickedEventArgs(filtrar.DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == coluna)));
            }
            filtrar.ShowDropDown();
            filtrar.HideDropDown();
            // A column counts as filtered when its item shows an image.
            return filtrar.DropDownItems.Cast<ToolStripItem>().Where(i => i.Image != null).Select(i => (string)i.Tag).ToArray();
        }

        /// <summary>
        /// Os arquivos BriviRix_* da extensão dada que a ação cria na pasta temporária.
        /// </summary>
        public static string[] NovosArquivos(string extensao, Action acao)
        {
            // Only files that were not there before count. This relies on tests not running in
            // parallel.
            var antes = Directory.GetFiles(Path.GetTempPath(), "BriviRix_*" + extensao);
            acao();
            return Directory.GetFiles(Path.GetTempPath(), "BriviRix_*" + extensao).Except(antes).ToArray();
        }

        /// <summary>
        /// Exporta pelo item de menu dado da tela, respondendo aos diálogos, e devolve o arquivo criado.
        /// </summary>
        public static string Exporta(Form tela, string item, string extensao, params Action<Form>[] respostas)
        {
            return NovosArquivos(extensao, () =>
            {
                // The Dialogos is disposed inside the action, so a failed answer throws before the
                // new files are listed.
                using (new Dialogos(respostas))
                {
                    ClicaNoBotao(tela, item);
                }
            }).Single();
        }

        private static void invoca(object alvo, string metodo, object argumento)
        {
            // The method is looked up by the exact runtime type of the argument.
            alvo.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { argumento.GetType() }, null).Invoke(alvo, new[] { argumento });
        }

        private void atende(object sender, EventArgs e)
        {
            // The last open modal form that is visible is the most recently opened dialog.
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);

            // Skips forms that were already answered (DialogResult set) or whose answer is still
            // queued.
            if (form == null || form.DialogResult != DialogResult.None || emAtendimento.Contains(form))
            {
                return;
            }

            emAtendimento.Add(form);

            // Only forms with the private field msgbox_text add to Mensagens. Other dialogs are
            // answered but leave no text.
            var texto = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (texto != null)
            {
                Mensagens.Add((string)texto.GetValue(form));
            }

            // Dialogs beyond the given answers are simply closed.
            var resposta = respostas.Count > 0 ? respostas.Dequeue() : (f => f.Close());
            // Posted so that the answer runs after this tick returns, inside the dialog's loop,
            // not inside the timer handler.
            form.BeginInvoke((Action)(() =>
            {
                try
                {
                    resposta(form);
                }
                catch (Exception ex)
                {
                    // The dialog is closed anyway, so ShowDialog returns and the test does not
                    // hang.
                    falha = falha ?? ex;
                    form.Close();
                }
                emAtendimento.Remove(form);
            }));
        }

        /// <summary>
        /// Uma resposta que falhou fecha o diálogo e faz o teste falhar aqui.
        /// </summary>
        public void Dispose()
        {
            // The timer is stopped first so no answer comes after this. A failure is rethrown
            // here, on the test's own thread.
            timer.Dispose();

            if (falha != null)
            {
                throw new Exception("Resposta a um diálogo falhou: " + falha.Message, falha);
            }
        }
    }
}
