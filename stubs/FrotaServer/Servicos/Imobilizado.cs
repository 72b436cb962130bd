// Stand-in for the ERP's server (can't be had): fixed-assets service (asset categories, assets with their category, business unit, unit of work and current reading).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public class Imobilizado
    {
        private readonly Dados dados;

        public Imobilizado(Dados dados)
        {
            this.dados = dados;
        }

        public JArray ListaCategoriasDeImobilizadoDTO(string sessionId)
        {
            return Dados.CopiaOrdenada(dados.Tabela("CategoriasDeImobilizado"), c => (string)c["Nome"]);
        }

        public JArray ListaItensDeImobilizado(string sessionId)
        {
            return new JArray(dados.Tabela("ItensDeImobilizado")
                .OrderBy(i => (string)i["Descricao"], Dados.OrdemAlfabetica)
                .Select(i => ItemDeImobilizado((int)i["Id"])));
        }

        /// <summary>
        /// O bem com os nomes de sua categoria e unidade de negócio, ou null.
        /// </summary>
        internal JObject ItemDeImobilizado(int id)
        {
            var bem = dados.Tabela("ItensDeImobilizado").FirstOrDefault(i => (int)i["Id"] == id);
            if (bem == null)
            {
                return null;
            }
            var proxy = (JObject)bem.DeepClone();
            proxy["NomeDaCategoria"] = dados.Tabela("CategoriasDeImobilizado").FirstOrDefault(c => (int)c["Id"] == (int?)bem["IdCategoria"])?["Nome"];
            proxy["NomeDaUnidadeDeNegocio"] = dados.Tabela("UnidadesDeNegocio").FirstOrDefault(u => (int)u["Id"] == (int?)bem["IdUnidadeDeNegocio"])?["Nome"];
            return proxy;
        }
    }
}
