/*
 * Turns categories, maintenance types, business units, assets or plain texts into an
 * ExtendedSelectableList. Each overload passes its own id and caption selectors to the one generic
 * helper, which keeps the input order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using DataTransfer.Proxy;

namespace Domain.selectable
{
    /// <summary>
    /// Monta listas de seleção com o id de cada entidade, marcando as dos ids selecionados.
    /// </summary>
    public class ExtendedSelectableListFactory
    {
        public ExtendedSelectableList Create(IEnumerable<CategoriaDeImobilizadoDTO> categorias, List<int> idsSelecionados = null)
        {
            return cria(categorias, c => c.Id, c => c.Nome, idsSelecionados);
        }

        public ExtendedSelectableList Create(IEnumerable<TipoDeManutencaoDTO> tipos, List<int> idsSelecionados = null)
        {
            return cria(tipos, t => t.Id, t => t.Descricao, idsSelecionados);
        }

        public ExtendedSelectableList Create(IEnumerable<UnidadeDeNegocioDTO> unidades, List<int> idsSelecionados = null)
        {
            return cria(unidades, u => u.Id, u => u.Nome, idsSelecionados);
        }

        public ExtendedSelectableList Create(IEnumerable<ItemDeImobilizadoProxy> itens, List<int> idsSelecionados = null)
        {
            // A fleet code of "12" with description "Trator" gives "(12) Trator"; a null or empty
            // code gives just "Trator".
            return cria(itens, i => i.Id, i => string.IsNullOrEmpty(i.CodigoDeFrota) ? i.Descricao : $"({i.CodigoDeFrota}) {i.Descricao}", idsSelecionados);
        }

        /// <summary>
        /// Textos numerados a partir de 1 na ordem da lista; o Caption é o próprio texto.
        /// </summary>
        public ExtendedSelectableList Create(List<string> textos, List<int> idsSelecionados = null)
        {
            // Texts ["A", "B"] get ids 1 and 2, so idsSelecionados [2] selects "B"; duplicate
            // texts still get distinct ids.
            return cria(textos.Select((t, i) => (texto: t, id: i + 1)), t => t.id, t => t.texto, idsSelecionados);
        }

        private static ExtendedSelectableList cria<T>(IEnumerable<T> itens, Func<T, int> id, Func<T, string> caption, List<int> idsSelecionados)
        {
            var lista = new ExtendedSelectableList();

            foreach (var item in itens)
            {
                // The flag is true only when idsSelecionados contains the item's id; a null list
                // selects nothing.
                lista.AddItem(new SelectableItem(idsSelecionados?.Contains(id(item)) ?? false, id(item), caption(item)));
            }

            return lista;
        }
    }
}
