using System.Collections.Generic;

namespace Constants
{
    public class Constants
    {
        public static class TiposDeCiclosDeManutencao
        {
            public static List<string> Valores
            {
                get { return new List<string> { "Dias", "Horas", "Km" }; }
            }
        }
    }
}
