/*
 * Fixed option lists: the two situations of a scheduled maintenance and the three cycle units.
 * Each property builds a new list on every read, so a caller can change its copy without affecting
 * others.
 */
using System.Collections.Generic;

namespace Constants
{
    public class Constants
    {
        public static class SituacoesDeManutencoesAgendadas
        {
            public static List<string> Itens
            {
                get { return new List<string> { "Realizada", "A Realizar" }; }
            }
        }

        public static class TiposDeCiclosDeManutencao
        {
            public static List<string> Valores
            {
                get { return new List<string> { "Dias", "Horas", "Km" }; }
            }
        }
    }
}
