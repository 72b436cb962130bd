/*
 * Keeps, for each screen, the visibility and order of its columns as a JSON list of Coluna in the
 * user preference "Colunas." plus the form name. The list is cached in memory under session id
 * plus form name, so the server is read once per session and form. AplicaPreferencias applies the
 * list to WinForms columns by Name or to WPF DataGrid columns by string header, in ascending
 * Ordem. SalvaPreferencias captures the WinForms grid's current state, writes it to the server and
 * replaces the cache entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Facilities.classes
{
    /// <summary>
    /// Colunas visíveis e sua ordem, por tela, guardadas como preferência do usuário no servidor
    /// e lidas uma vez por sessão.
    /// </summary>
    public static class PreferenciasDeColunasCache
    {
        public class Coluna
        {
            public string Nome { get; set; }
            public bool IsVisivel { get; set; }
            public int Ordem { get; set; }
        }

        private static readonly Dictionary<string, List<Coluna>> cache = new Dictionary<string, List<Coluna>>();

        public static void AplicaPreferencias(string nomeDoForm, DataGridViewColumnCollection colunas)
        {
            // Applying in ascending Ordem means each later DisplayIndex assignment only moves
            // columns at higher positions, so the earlier placements stay where they were put.
            foreach (var preferida in preferencias(nomeDoForm).OrderBy(c => c.Ordem))
            {
                var coluna = colunas[preferida.Nome];

                // A saved column that the grid no longer has is skipped.
                if (coluna != null)
                {
                    coluna.Visible = preferida.IsVisivel;
                    coluna.DisplayIndex = preferida.Ordem;
                }
            }
        }

        public static void AplicaPreferencias(string nomeDoForm, System.Windows.Controls.DataGrid grid)
        {
            foreach (var preferida in preferencias(nomeDoForm).OrderBy(c => c.Ordem))
            {
                // WPF columns are matched by their header text, so a column whose header is not a
                // string never matches.
                var coluna = grid.Columns.FirstOrDefault(c => (c.Header as string) == preferida.Nome);

                if (coluna != null)
                {
                    coluna.Visibility = preferida.IsVisivel ? Visibility.Visible : Visibility.Collapsed;
                    coluna.DisplayIndex = preferida.Ordem;
                }
            }
        }

        public static void SalvaPreferencias(string nomeDoForm, DataGridViewColumnCollection colunas)
        {
            var preferidas = colunas.Cast<DataGridViewColumn>()
                .Select(c => new Coluna { Nome = c.Name, IsVisivel = c.Visible, Ordem = c.DisplayIndex })
                .ToList();

            Login.SetPreferencia(chave(nomeDoForm), JsonConvert.SerializeObject(preferidas));
            // The cache is replaced too, so the next AplicaPreferencias in this session uses what
            // was just saved without asking the server.
            cache[Login.SessionId + nomeDoForm] = preferidas;
        }

        private static List<Coluna> preferencias(string nomeDoForm)
        {
            // The key joins SessionId and the form name, so a new login reads the preference from
            // the server again.
            if (!cache.TryGetValue(Login.SessionId + nomeDoForm, out var preferidas))
            {
                var json = Login.GetPreferencia(chave(nomeDoForm));
                // With no saved preference the list is empty and AplicaPreferencias leaves the
                // grid as it is; the empty list is cached as well.
                preferidas = json == null ? new List<Coluna>() : JsonConvert.DeserializeObject<List<Coluna>>(json);
                cache[Login.SessionId + nomeDoForm] = preferidas;
            }

            return preferidas;
        }

        private static string chave(string nomeDoForm)
        {
            return "Colunas." + nomeDoForm;
        }
    }
}
