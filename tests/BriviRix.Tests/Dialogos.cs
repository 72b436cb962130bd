using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BriviRix.Tests
{
    /// <summary>
    /// Responde, em ordem, aos diálogos modais que a tela abre (como faria o usuário) e guarda o texto das mensagens.
    /// </summary>
    public sealed class Dialogos : IDisposable
    {
        private readonly Queue<Action<Form>> respostas;
        private readonly HashSet<Form> emAtendimento = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };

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

                foreach (var neto in Todos<T>(filho))
                {
                    yield return neto;
                }
            }
        }

        public static T Campo<T>(object objeto, string nome)
        {
            return (T)objeto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        private void atende(object sender, EventArgs e)
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);

            if (form == null || form.DialogResult != DialogResult.None || emAtendimento.Contains(form))
            {
                return;
            }

            emAtendimento.Add(form);

            var texto = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (texto != null)
            {
                Mensagens.Add((string)texto.GetValue(form));
            }

            var resposta = respostas.Count > 0 ? respostas.Dequeue() : (f => f.Close());
            form.BeginInvoke((Action)(() =>
            {
                try
                {
                    resposta(form);
                }
                catch (Exception ex)
                {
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
            timer.Dispose();

            if (falha != null)
            {
                throw new Exception("Resposta a um diálogo falhou: " + falha.Message, falha);
            }
        }
    }
}
