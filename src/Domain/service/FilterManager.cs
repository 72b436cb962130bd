/*
 * Keeps the original rows and one option list for each property asked for through GetOptions.
 * FilteredData is rebuilt by ApplyFilters. Changing Selected on an option has no effect until
 * ApplyFilters runs; ReplaceOriginalData runs it itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Domain.selectable;
using Infra.Type;

namespace Domain.service
{
    /// <summary>
    /// Filtro automático por coluna: as opções de uma propriedade são os seus valores distintos nos dados
    /// originais, e os dados filtrados são os que não têm valor desmarcado em nenhuma delas.
    /// </summary>
    public class FilterManager<T>
    {
        private readonly Dictionary<string, SelectableList> opcoes = new Dictionary<string, SelectableList>();
        private List<T> dadosOriginais = new List<T>();

        public ExtendedBindingList<T> FilteredData { get; } = new ExtendedBindingList<T>();

        public FilterManager()
        {
        }

        public FilterManager(IEnumerable<T> dados)
        {
            ReplaceOriginalData(dados);
        }

        public void ReplaceOriginalData(IEnumerable<T> dados)
        {
            dadosOriginais = dados.ToList();
            ApplyFilters();
        }

        public SelectableList GetOptions(string nomeDaPropriedade)
        {
            if (!opcoes.TryGetValue(nomeDaPropriedade, out var lista))
            {
                lista = new SelectableList();
                opcoes[nomeDaPropriedade] = lista;
            }

            // Captions unchecked before the refresh stay unchecked. Values new to the data come in
            // checked, and unchecked values no longer present are dropped. Ids are renumbered 1..n
            // in sorted order: values "B", "A", "B" give A=1, B=2.
            var desmarcados = lista.Where(o => !o.Selected).Select(o => o.Caption).ToList();
            var valores = dadosOriginais.Select(d => valor(d, nomeDaPropriedade)).Distinct().OrderBy(v => v).ToList();

            lista.Clear();
            lista.AddRange(valores.Select((v, i) => new SelectableItem(!desmarcados.Contains(v), i + 1, v)));

            return lista;
        }

        public bool IsFiltered(string nomeDaPropriedade)
        {
            // A null name returns false before TryGetValue, which would throw on a null key.
            return nomeDaPropriedade != null && opcoes.TryGetValue(nomeDaPropriedade, out var lista) && lista.Any(o => !o.Selected);
        }

        public void ApplyFilters()
        {
            // A row stays when, for every property that has options, it matches no unchecked
            // caption; with no options yet, every row stays.
            FilteredData.Replace(dadosOriginais.Where(d => opcoes.All(o => !o.Value.Any(opcao => !opcao.Selected && opcao.Caption == valor(d, o.Key)))));
        }

        private static string valor(T dado, string nomeDaPropriedade)
        {
            var propriedade = TypeDescriptor.GetProperties(dado)[nomeDaPropriedade];

            // A missing property or a null value compares as an empty string.
            return Convert.ToString(propriedade?.GetValue(dado), CultureInfo.CurrentCulture) ?? string.Empty;
        }
    }
}
