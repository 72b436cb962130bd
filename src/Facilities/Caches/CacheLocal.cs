/*
 * Static lists shared by the whole program, each fetched with the session id current at its first
 * read. None of them is a CacheBase, so Cache.Atualiza does not reset them. A caller resets one by
 * setting it to null, or replaces it by assigning a list.
 */
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Domain.entity;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    /// <summary>
    /// Listas carregadas do servidor no primeiro uso; uma lista posta em null recarrega no próximo uso.
    /// </summary>
    public static class CacheLocal
    {
        private static List<TipoDeManutencaoDTO> tiposDeManutencoes;
        private static List<Fazenda> fazendas;
        private static List<OperadorDTO> operadores;
        private static List<OperacaoAgricolaDTO> operacoesAgricolas;
        private static List<CentroDeCustoDTO> centrosDeCustosAtivos;
        private static List<ItemDeImobilizadoProxy> itensDeImobilizadoQueConsomemCombustivel;

        public static List<TipoDeManutencaoDTO> TiposDeManutencoes
        {
            // If the service returns null, the field stays null and every later read calls the
            // server again; the same holds for each getter below.
            get { return tiposDeManutencoes ?? (tiposDeManutencoes = Frota.ListaTiposDeManutencoes(Login.SessionId)); }
            set { tiposDeManutencoes = value; }
        }

        public static List<Fazenda> Fazendas
        {
            get { return fazendas ?? (fazendas = Agricola.ListaFazendas(Login.SessionId)); }
            set { fazendas = value; }
        }

        public static List<OperadorDTO> Operadores
        {
            get { return operadores ?? (operadores = Frota.ListaOperadores(Login.SessionId)); }
            set { operadores = value; }
        }

        public static List<OperacaoAgricolaDTO> OperacoesAgricolas
        {
            get { return operacoesAgricolas ?? (operacoesAgricolas = Agricola.ListaOperacoesAgricolas(Login.SessionId)); }
            set { operacoesAgricolas = value; }
        }

        public static List<CentroDeCustoDTO> CentrosDeCustosAtivos
        {
            // No filtering is applied here; the list is whatever ListaCentrosDeCustos returns.
            get { return centrosDeCustosAtivos ?? (centrosDeCustosAtivos = ContabilidadeGerencial.ListaCentrosDeCustos(Login.SessionId)); }
            set { centrosDeCustosAtivos = value; }
        }

        public static List<ItemDeImobilizadoProxy> ItensDeImobilizadoQueConsomemCombustivel
        {
            get
            {
                // Fetches every asset item again rather than reusing Cache.ItemDeImobilizadoCache,
                // and keeps those that consume fuel, active or not.
                return itensDeImobilizadoQueConsomemCombustivel
                    ?? (itensDeImobilizadoQueConsomemCombustivel = Imobilizado.ListaItensDeImobilizado(Login.SessionId).Where(i => i.ConsomeCombustivel).ToList());
            }
            set { itensDeImobilizadoQueConsomemCombustivel = value; }
        }
    }
}
