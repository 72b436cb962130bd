/*
 * Year, month and day tree of CTA Smart events. Each day node repeats its year and month as
 * numbers, so a day node alone gives a full date without reading its parent nodes.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class ArvoreDeEventosCTASmartDTO
    {
        public List<NodeAno> Anos { get; set; } = new List<NodeAno>();

        public class NodeAno
        {
            public int Ano { get; set; }
            public List<NodeMes> Meses { get; set; } = new List<NodeMes>();
        }

        public class NodeMes
        {
            public string Descricao { get; set; }
            public List<NodeDia> Dias { get; set; } = new List<NodeDia>();
        }

        public class NodeDia
        {
            public int Ano { get; set; }
            public int Mes { get; set; }
            public int Dia { get; set; }
            public string Descricao { get; set; }
        }
    }
}
