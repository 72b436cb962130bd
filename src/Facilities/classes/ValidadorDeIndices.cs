using System;
using System.Collections.Generic;
using System.Linq;

namespace Facilities.classes
{
    /// <summary>
    /// Recusa, com ArgumentOutOfRangeException, uma seleção vazia (ou de mais de uma linha, quando a operação é de uma só).
    /// </summary>
    public static class ValidadorDeIndices
    {
        public static void Valida(IEnumerable<int> indices, bool isSomenteUm = false)
        {
            var quantidade = indices?.Count(i => i >= 0) ?? 0;

            if (quantidade == 0 || (isSomenteUm && quantidade > 1))
            {
                throw new ArgumentOutOfRangeException(nameof(indices));
            }
        }
    }
}
