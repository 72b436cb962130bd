// Stand-in for the ERP's server (can't be had): FrotaAPI/IntegracaoNuntec/… — the Nuntec tank system's transactions come as XML
// (<Transacao> with Codigo, Data "dd/MM/yyyy HH:mm", Veiculo, Produto, Volume and Odometro in pt-BR numbers) from the address
// in the parameters, with the user name and password as credentials.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Rotas
{
    public static class IntegracaoNuntec
    {
        private static readonly CultureInfo ptBR = CultureInfo.GetCultureInfo("pt-BR");

        public static void Registra(Dados dados, Dictionary<string, Func<string[], JToken, object>> rotas)
        {
            new Integracao(dados, "Nuntec", "Nuntec", "Transacao", converte, autentica).Registra(rotas);
        }

        private static Integracao.Leitura converte(XElement transacao)
        {
            return new Integracao.Leitura
            {
                Codigo = (string)transacao.Element("Codigo"),
                DataEHora = DateTime.ParseExact((string)transacao.Element("Data"), "dd/MM/yyyy HH:mm", ptBR),
                CodigoDeFrota = (string)transacao.Element("Veiculo"),
                IdItemDeEstoque = int.Parse((string)transacao.Element("Produto"), ptBR),
                Quantidade = decimal.Parse((string)transacao.Element("Volume"), ptBR),
                HorimetroOdometro = decimal.Parse((string)transacao.Element("Odometro"), ptBR)
            };
        }

        private static void autentica(WebClient cliente, JObject parametros)
        {
            cliente.Credentials = new NetworkCredential((string)parametros["NomeDoUsuario"], (string)parametros["Senha"]);
        }
    }
}
