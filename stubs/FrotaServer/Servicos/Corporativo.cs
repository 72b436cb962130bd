// Stand-in for the ERP's server (can't be had): corporate register (business units: a group and the units under it).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public class Corporativo
    {
        private readonly Dados dados;

        public Corporativo(Dados dados)
        {
            this.dados = dados;
        }

        /// <summary>
        /// Unidades ativas que estão sob outra (as que têm bens e lançamentos).
        /// </summary>
        public JArray ListaUnidadesDeNegocioFilhasAtivas(string sessionId)
        {
            return new JArray(dados.Tabela("UnidadesDeNegocio")
                .Where(u => u["IdUnidadeSuperior"] != null && u["IdUnidadeSuperior"].Type != JTokenType.Null && (bool)u["IsAtiva"])
                .OrderBy(u => (string)u["Nome"])
                .Select(u => new JObject { ["Id"] = u["Id"], ["Nome"] = u["Nome"] }));
        }

        public JArray ListaParametrosDeSistema(string sessionId)
        {
            return new JArray(dados.Tabela("ParametrosDeSistema").Select(p => p.DeepClone()));
        }
    }
}
