// Stand-in for the ERP's server (can't be had): FrotaAPI/IntegracaoCTASmart/… — the CTA Smart fuel system's readings come as XML
// (<abastecimento> with id, dataHora, frota, produto, litros, horimetroOdometro) from the address in the parameters, with the token as bearer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Rotas
{
    public static class IntegracaoCTASmart
    {
        public static void Registra(Dados dados, Dictionary<string, Func<string[], JToken, object>> rotas)
        {
            new Integracao(dados, "CTA Smart", "CTASmart", "abastecimento", converte, autentica).Registra(rotas);
        }

        private static Integracao.Leitura converte(XElement leitura)
        {
            return new Integracao.Leitura
            {
                Codigo = (string)leitura.Element("id"),
                DataEHora = DateTime.Parse((string)leitura.Element("dataHora"), CultureInfo.InvariantCulture),
                CodigoDeFrota = (string)leitura.Element("frota"),
                IdItemDeEstoque = int.Parse((string)leitura.Element("produto"), CultureInfo.InvariantCulture),
                Quantidade = decimal.Parse((string)leitura.Element("litros"), CultureInfo.InvariantCulture),
                HorimetroOdometro = decimal.Parse((string)leitura.Element("horimetroOdometro"), CultureInfo.InvariantCulture)
            };
        }

        private static void autentica(WebClient cliente, JObject parametros)
        {
            cliente.Headers[HttpRequestHeader.Authorization] = "Bearer " + (string)parametros["Token"];
        }
    }
}
