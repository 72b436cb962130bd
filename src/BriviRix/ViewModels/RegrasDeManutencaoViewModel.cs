/*
 * Lists the maintenance rules returned by a web service and lets the user filter, search, add,
 * edit, view and delete them. The constructor fetches the rules with the current filter and wraps
 * each result row in an ItemVM inside Itens, the list the grid binds to. Filter checkboxes and
 * pickers change the live filter and show the apply/cancel buttons. AplicaFiltro takes a snapshot,
 * saves the filter as a JSON preference and reloads, while CancelaFiltro copies the snapshot back.
 * The rule commands check permissions, open dialogs through the view, call the service and then
 * patch Itens in place instead of reloading.
 */
using Domain.selectable;
using DataTransfer.DTO;
using Facilities.classes;
using Facilities.Caches;
using GRBase.viewModel;
using BriviRix.Interfaces;
using Infra.Type;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Services = WebserviceClients.Services;

namespace BriviRix.ViewModels
{
    public class RegrasDeManutencaoViewModel : VmBase
    {
        /// <summary>
        /// Wraps one DTO row for the grid and turns the raw cycle fields into display text. Every
        /// property reads through to Item, so after adapta overwrites that object, a ResetBindings
        /// is enough to show the new values.
        /// </summary>
        public class ItemVM : VmBase
        {
            public RegrasDeManutencaoDTO.Item Item { get; }
            public Int32 Id => Item.Id;
            public string CodigoDeFrota => Item.CodigoDeFrota;
            public string DescricaoDoItemDeImobilizado => Item.DescricaoDoItemDeImobilizado;
            public Decimal? UltimaLeituraDeHorimetroOdometro => Item.UltimaLeituraDeHorimetroOdometro;
            public String NomeDaCategoriaDeImobilizado => Item.NomeDaCategoriaDeImobilizado;
            public string DescricaoDoTipoDeManutencao => Item.DescricaoDoTipoDeManutencao;
            public string NomeDaUnidadeDeNegocio => Item.NomeDaUnidadeDeNegocio;
            public string TipoDeCiclo => Item.TipoDeCiclo;
            /// <summary>
            /// Builds the cycle text from TipoDeCiclo. For "Km" with Ciclo 15000 it returns "15,000
            /// Km", using the current culture's group separator. "Dias" is not grouped, and any
            /// other type gives null, which leaves the cell empty.
            /// </summary>
            public string Ciclo
            {
                get
                {
                    switch (Item.TipoDeCiclo)
                    {
                        case "Horas": return $"{Item.Ciclo:#,##0} Horas";
                        case "Km": return $"{Item.Ciclo:#,##0} Km";
                        case "Dias": return $"{Item.Ciclo} Dias";
                        default: return null;
                    }
                }
            }
            /// <summary>
            /// Uses the first-occurrence field that matches the cycle type. Hours 1234.5 gives
            /// "1,234.5 Horas", because '#,##0.##' drops trailing zero decimals. A "Dias" rule
            /// shows only the date as dd/MM/yyyy.
            /// </summary>
            public string PrimeiraOcorrencia
            {
                get
                {
                    switch (Item.TipoDeCiclo)
                    {
                        case "Horas": return $"{Item.HorasPrimeiraOcorrencia:#,##0.##} Horas";
                        case "Km": return $"{Item.KmPrimeiraOcorrencia:#,##0.##} Km";
                        case "Dias": return $"{Item.DataPrimeiraOcorrencia:dd/MM/yyyy}";
                        default: return null;
                    }
                }
            }
            public string Situacao => Item.IsAtiva ? "Ativa" : "Inativa";
            public ItemVM(DataTransfer.DTO.RegrasDeManutencaoDTO.Item item) { Item = item; }
        }

        /// <summary>
        /// Every dialog, message and cursor change in this class goes through this view.
        /// </summary>
        private readonly IRegrasDeManutencaoView view;
        public ExtendedBindingList<ItemVM> Itens { get; } = new ExtendedBindingList<ItemVM>();
        /// <summary>
        /// Holds the last rule set fetched from the server. carregaRegras rebuilds Itens from it.
        /// </summary>
        private RegrasDeManutencaoDTO regras;
        /// <summary>
        /// The live filter, changed directly by the checkbox and picker members below. It is
        /// created lazily by the Filtro getter.
        /// </summary>
        private FiltroDasRegrasDeManutencaoDTO filtro;
        /// <summary>
        /// Snapshot of the last applied filter. CancelaFiltro copies it back into the live filter.
        /// </summary>
        private FiltroDasRegrasDeManutencaoDTO cloneDoFiltro;
        /// <summary>
        /// Stays null until its property is first read. After a successful load it keeps that list
        /// for the life of the view model.
        /// </summary>
        private List<CategoriaDeImobilizadoDTO> categoriasDeImobilizado;
        private List<TipoDeManutencaoDTO> tiposDeManutencao;
        public List<CategoriaDeImobilizadoDTO> CategoriasDeImobilizado
        {
            get
            {
                try
                {
                    // If the service call fails, the field stays null and an empty list is
                    // returned. The next read then tries the service again.
                    if (categoriasDeImobilizado != null) return categoriasDeImobilizado;
                    categoriasDeImobilizado = new List<CategoriaDeImobilizadoDTO>(WebserviceClients.Services.Imobilizado.ListaCategoriasDeImobilizadoDTO(Login.SessionId));
                    return categoriasDeImobilizado;
                }
                catch(Exception ex)
                {
                    view.showMessage(ex);
                    return new List<CategoriaDeImobilizadoDTO>();
                }
                finally { view.showDefaultCursor(); }
            }
        }
        public List<TipoDeManutencaoDTO> TiposDeManutencao
        {
            get
            {
                try
                {
                    if (tiposDeManutencao != null) return tiposDeManutencao;
                    tiposDeManutencao = new List<TipoDeManutencaoDTO>(WebserviceClients.Services.Frota.ListaTiposDeManutencoes(Login.SessionId));
                    return tiposDeManutencao;
                }
                catch (Exception ex)
                {
                    view.showMessage(ex);
                    return new List<TipoDeManutencaoDTO>();
                }
                finally { view.showDefaultCursor(); }
            }
        }
        public List<UnidadeDeNegocioDTO> UnidadesDeNegocio
        {
            get
            {
                try
                {
                    view.showWaitCursor();
                    // Reads straight from the shared cache on each access, with no local copy.
                    return Cache.UnidadeDeNegocioCache.UnidadesFilhasAtivas;
                }
                catch (Exception ex)
                {
                    view.showMessage(ex);
                    return new List<UnidadeDeNegocioDTO>();
                }
                finally { view.showDefaultCursor(); }
            }
        }
        private string textoParaBusca;
        public string TextoParaBusca
        {
            get => textoParaBusca;
            set
            {
                // An ordinal compare stops an unchanged value from running the search again. Any
                // real change runs pesquisaRegras at once.
                if (string.Equals(textoParaBusca, value, System.StringComparison.Ordinal)) return;
                textoParaBusca = value;
                notify(nameof(TextoParaBusca));
                pesquisaRegras();
            }
        }
        public FiltroDasRegrasDeManutencaoDTO Filtro
        {
            get
            {
                // The first read loads the filter from the saved user preference. With no
                // preference it starts an empty filter. The constructor's recuperaRegras is what
                // triggers this first read.
                if (filtro != null) return filtro;
                var filtroAsString = Login.GetPreferencia("FiltroDasRegrasDeManutencao");
                if(filtroAsString == null)
                    filtro = new FiltroDasRegrasDeManutencaoDTO
                    {
                        IdsCategorias = new List<int>(),
                        IdsTiposDeManutencao = new List<int>(),
                        IdsUnidadesDeNegocio = new List<int>()
                    };
                else
                {
                    filtro = JsonConvert.DeserializeObject<FiltroDasRegrasDeManutencaoDTO>(filtroAsString);
                    // The deserialized JSON may lack the id lists. Replacing them with empty lists
                    // keeps the later Contains, Any and Clear calls from hitting null.
                    filtro.IdsCategorias = filtro.IdsCategorias ?? new List<int>();
                    filtro.IdsTiposDeManutencao = filtro.IdsTiposDeManutencao ?? new List<int>();
                    filtro.IdsUnidadesDeNegocio = filtro.IdsUnidadesDeNegocio ?? new List<int>();
                }
                // Taking the snapshot here gives CancelaFiltro something to restore even before
                // any AplicaFiltro call.
                cloneDoFiltro = filtro.Clona();
                return filtro;
            }
            set
            {
                // The setter only swaps the object and refreshes the bindings that depend on it.
                // It neither updates the snapshot nor reloads the rules.
                if (Equals(filtro, value)) return;
                filtro = value;
                notify(nameof(IsFiltrarCategorias));
                notify(nameof(DescricoesDosFiltros));
                notify(nameof(IsFiltrarTiposDeManutencao));
                notify(nameof(IsFiltrarUnidadesDeNegocio));
                notify(nameof(NomesDasCategorias));
                notify(nameof(DescricoesDosTiposDeManutencao));
                notify(nameof(NomesDasUnidadesDeNegocio));
                notify(nameof(Filtro));
            }
        }
        private Boolean isBotoesDoFiltroVisiveis;
        /// <summary>
        /// Set to true by each filter edit and to false by AplicaFiltro and CancelaFiltro. The view
        /// binds the apply/cancel buttons to it.
        /// </summary>
        public Boolean IsBotoesDoFiltroVisiveis
        {
            get => isBotoesDoFiltroVisiveis;
            private set
            {
                if (isBotoesDoFiltroVisiveis == value) return;
                isBotoesDoFiltroVisiveis = value;
                notify(nameof(IsBotoesDoFiltroVisiveis));
            }
        }
        public bool IsFiltrarCategorias
        {
            get => Filtro.IsFiltrarCategorias;
            set
            {
                if (IsFiltrarCategorias == value) return;
                Filtro.IsFiltrarCategorias = value;
                // Unchecking the category filter also empties its selected ids. Checking it again
                // starts with no categories chosen.
                if (!value) Filtro.IdsCategorias.Clear();
                IsBotoesDoFiltroVisiveis = true;
                notify(nameof(DescricoesDosFiltros));
                notify(nameof(IsFiltrarCategorias));
            }
        }
        public bool IsFiltrarTiposDeManutencao
        {
            get => Filtro.IsFiltrarTiposDeManutencao;
            set
            {
                if (IsFiltrarTiposDeManutencao == value) return;
                Filtro.IsFiltrarTiposDeManutencao = value;
                if(!value) Filtro.IdsTiposDeManutencao.Clear();
                IsBotoesDoFiltroVisiveis = true;
                notify(nameof(DescricoesDosFiltros));
                notify(nameof(IsFiltrarTiposDeManutencao));
            }
        }
        public bool IsFiltrarUnidadesDeNegocio
        {
            get => Filtro.IsFiltrarUnidadesDeNegocio;
            set
            {
                if (IsFiltrarUnidadesDeNegocio == value) return;
                Filtro.IsFiltrarUnidadesDeNegocio = value;
                if(!value) Filtro.IdsUnidadesDeNegocio.Clear();
                IsBotoesDoFiltroVisiveis = true;
                notify(nameof(DescricoesDosFiltros));
                notify(nameof(IsFiltrarUnidadesDeNegocio));
            }
        }
        public string NomesDasCategorias
        {
            get
            {
                // Unlike the other two summaries, this one does not check the enable flag first.
                // It returns the placeholder whenever no ids are selected.
                if (Filtro.IdsCategorias == null || !Filtro.IdsCategorias.Any()) return "Categorias";
                // Names come out in the order of the category list, not the order they were
                // selected. Ids with no matching category are ignored. For ids {3, 7} matching
                // "Pesada" then "Leve", the result is "Pesada + 1".
                var categorias = CategoriasDeImobilizado
                    .Where(c => Filtro.IdsCategorias.Contains(c.Id))
                    .Select(c => c.Nome)
                    .ToList();
                if (!categorias.Any()) return "Categorias";
                if (categorias.Count > 1) return $"{categorias.First()} + {categorias.Count - 1}";
                return categorias.First();
            }
        }
        public string DescricoesDosTiposDeManutencao
        {
            get
            {
                // Returns empty text while the filter is off. With the filter on but nothing
                // chosen, it returns the placeholder label.
                if (!Filtro.IsFiltrarTiposDeManutencao) return string.Empty;
                if (Filtro.IdsTiposDeManutencao == null || !Filtro.IdsTiposDeManutencao.Any()) return "Tipos de manutenção";
                var tipos = TiposDeManutencao
                    .Where(e => Filtro.IdsTiposDeManutencao.Contains(e.Id))
                    .Select(e => e.Descricao)
                    .ToList();
                if (!tipos.Any()) return "Tipos de manutenção";
                if (tipos.Count > 1) return $"{tipos.First()} + {tipos.Count - 1}";
                return tipos.First();
            }
        }
        public string NomesDasUnidadesDeNegocio
        {
            get {
                // Follows the same rules as the maintenance-type summary, but looks names up in
                // the business-unit cache.
                if (!Filtro.IsFiltrarUnidadesDeNegocio) return string.Empty;
                if (Filtro.IdsUnidadesDeNegocio == null || !Filtro.IdsUnidadesDeNegocio.Any()) return "Unidades de negócio";
                var unidades = UnidadesDeNegocio
                    .Where(c => Filtro.IdsUnidadesDeNegocio.Contains(c.Id))
                    .Select(c => c.Nome)
                    .ToList();
                if (!unidades.Any()) return "Unidades de negócio";
                if (unidades.Count > 1) return $"{unidades.First()} + {unidades.Count - 1}";
                return unidades.First();
            }
        }
        /// <summary>
        /// Key is the label prefix and value is the summary text. Only enabled filters are added,
        /// and a new dictionary is built on every read.
        /// </summary>
        public Dictionary<string, string> DescricoesDosFiltros
        {
            get {
                var result = new Dictionary<string, string>();
                if (IsFiltrarCategorias) result.Add("Categoria: ", NomesDasCategorias);
                if (IsFiltrarTiposDeManutencao) result.Add("Tipo de manutenção: ", DescricoesDosTiposDeManutencao);
                if (IsFiltrarUnidadesDeNegocio) result.Add("Unidade de negócio: ", NomesDasUnidadesDeNegocio);
                return result;
            }
        }
        /// <summary>
        /// The permission check runs again on every read, so the command guards below always see
        /// the current login.
        /// </summary>
        public Boolean IsInclusaoPermitida => Login.PodeAcessar(953);
        public Boolean IsAlteracaoPermitida => Login.PodeAcessar(954);
        public Boolean IsExclusaoPermitida => Login.PodeAcessar(955);

        /// <summary>
        /// recuperaRegras must run before carregaRegras, since the second reads the regras field
        /// the first sets. Both catch their own errors, so a failing service leaves the list empty
        /// and does not throw.
        /// </summary>
        public RegrasDeManutencaoViewModel(IRegrasDeManutencaoView view)
        {
            this.view = view;
            recuperaRegras();
            carregaRegras();
        }
        public void SelecionaCategorias()
        {
            try
            {
                view.showWaitCursor();
                // The current ids are passed in with the full list, and the view gets them as
                // well.
                var todasAsCategorias = new ExtendedSelectableListFactory().Create(CategoriasDeImobilizado, Filtro.IdsCategorias);
                var selecionadas = view
                    .SelecionaMultiplosItens(
                        "Seleciona as categorias",
                        todasAsCategorias,
                        Filtro.IdsCategorias,
                        true);
                // A null result means the dialog was cancelled, and the filter is left as it was.
                // A selection turns the filter on and replaces the id list, but nothing reloads
                // until AplicaFiltro.
                if (selecionadas == null) return;
                IsFiltrarCategorias = true;
                Filtro.IdsCategorias = selecionadas;
                notify(nameof(NomesDasCategorias));
                IsBotoesDoFiltroVisiveis = true;
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally { view.showDefaultCursor(); }
        }
        public void SelecionaTiposDeManutencao()
        {
            try
            {
                view.showWaitCursor();
                // Works the same way as SelecionaCategorias, but for maintenance types.
                var todosOsTipos = new ExtendedSelectableListFactory().Create(TiposDeManutencao, Filtro.IdsTiposDeManutencao);
                var selecionadas = view.SelecionaMultiplosItens(
                    "Seleciona os tipos de manutenção",
                    todosOsTipos,
                    Filtro.IdsTiposDeManutencao,
                    true);
                if (selecionadas == null) return;
                IsFiltrarTiposDeManutencao = true;
                Filtro.IdsTiposDeManutencao = selecionadas;
                notify(nameof(DescricoesDosTiposDeManutencao));
                IsBotoesDoFiltroVisiveis = true;
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally { view.showDefaultCursor(); }
        }
        public void SelecionaUnidadesDeNegocio()
        {
            try
            {
                view.showWaitCursor();
                // Works the same way as SelecionaCategorias, but for business units.
                var todasAsUnidadesDeNegocio = new ExtendedSelectableListFactory().Create(UnidadesDeNegocio, Filtro.IdsUnidadesDeNegocio);
                var selecionadas = view
                    .SelecionaMultiplosItens(
                        "Seleciona as unidades de negócio",
                        todasAsUnidadesDeNegocio,
                        Filtro.IdsUnidadesDeNegocio,
                        true);
                if (selecionadas == null) return;
                IsFiltrarUnidadesDeNegocio = true;
                Filtro.IdsUnidadesDeNegocio = selecionadas;
                notify(nameof(NomesDasUnidadesDeNegocio));
                IsBotoesDoFiltroVisiveis = true;
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally { view.showDefaultCursor(); }
        }
        public void AplicaFiltro()
        {
            try
            {
                IsBotoesDoFiltroVisiveis = false;
                // The snapshot is taken before reloading, so a later cancel goes back to this
                // applied state. Saving as JSON lets the Filtro getter restore it in the next
                // session.
                cloneDoFiltro = Filtro.Clona();
                Login.SetPreferencia("FiltroDasRegrasDeManutencao", JsonConvert.SerializeObject(Filtro));
                recuperaRegras();
                carregaRegras();
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
        }
        public void CancelaFiltro()
        {
            IsBotoesDoFiltroVisiveis = false;
            // Filtro is not reassigned here, so its setter's notifications don't fire. The ones
            // below are raised by hand instead.
            FiltroDasRegrasDeManutencaoDTO.Copia(cloneDoFiltro, Filtro);
            // Repõe os campos bindados com os valores do último filtro aplicado.
            notify(nameof(IsFiltrarCategorias));
            notify(nameof(IsFiltrarTiposDeManutencao));
            notify(nameof(IsFiltrarUnidadesDeNegocio));
            notify(nameof(NomesDasCategorias));
            notify(nameof(DescricoesDosTiposDeManutencao));
            notify(nameof(NomesDasUnidadesDeNegocio));
        }
        /// <summary>
        /// Refreshes the stock-item cache, then re-applies the current filter. That also saves the
        /// preference and reloads the rules from the server.
        /// </summary>
        public void Atualiza()
        {
            Cache.Atualiza(new List<CacheBase> {
                Cache.ItemDeEstoqueCache
            });
            AplicaFiltro();
        }
        public void IncluiRegra()
        {
            try
            {
                // Without the permission, the method returns with no message.
                if (!IsInclusaoPermitida) return;
                // The new rule starts active with a day-based cycle, and the dialog fills in the
                // rest. Once the edit is confirmed, it is copied into a new row and added to Itens
                // without a server reload.
                var regra = new RegraDeManutencaoDTO
                {
                    IsAtiva = true,
                    TipoDeCiclo = "Dias"
                };
                var editado = view.EditaRegraDeManutencao(regra, false);
                if (!editado) return;
                var item = new RegrasDeManutencaoDTO.Item();
                adapta(regra, item);
                Itens.AddItem(new ItemVM(item));
                Itens.ResetBindings();
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally { view.showDefaultCursor(); }
        }
        /// <summary>
        /// The first selected index picks the row. An ArgumentOutOfRangeException is dropped
        /// silently, while any other error is shown to the user.
        /// </summary>
        public void AlteraRegra(IEnumerable<int> indices)
        {
            try
            {
                // Users who may not edit still get the read-only view of the same rule.
                if (!IsAlteracaoPermitida) { ConsultaRegra(indices); return; }
                ValidadorDeIndices.Valida(indices, true);
                var itemVM = Itens[indices.First()];
                view.showWaitCursor();
                // The rule is fetched fresh from the service by its Id rather than built from the
                // grid row. A null result becomes a message shown by the catch below.
                var regra = Services.Frota.ConsultaRegraDeManutencao(Login.SessionId, itemVM.Id);
                if (regra == null) throw new Exception("Agendamento não encontrado!");
                // The cursor is reset before the modal dialog, so the wait cursor isn't shown
                // while the user edits.
                view.showDefaultCursor();
                var editado = view.EditaRegraDeManutencao(regra, false);
                if (!editado) return;
                // The edited values overwrite the same Item object the row's ItemVM wraps. The
                // grid then shows them after ResetBindings.
                adapta(regra, itemVM.Item);
                Itens.ResetBindings();
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally { view.showDefaultCursor(); }
        }
        public void ExcluiRegra(IEnumerable<int> indices)
        {
            try
            {
                // Without the permission, the method returns with no message.
                if (!IsExclusaoPermitida) return;
                ValidadorDeIndices.Valida(indices);
                var confirma = view.Confirma("Confirma exclusão?");
                if (!confirma) return;
                var excluidos = indices.Select(i => Itens[i]);
                view.showWaitCursor();
                // All selected ids go to the service in one call. Rows are removed locally only
                // when that call returns without an exception.
                Services.Frota.ExcluiRegrasDeManutencao(Login.SessionId, excluidos.Select(i => i.Id).ToArray());
                Itens.RemoveItens(excluidos);
                Itens.ResetBindings();
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally { view.showDefaultCursor(); }
        }
        /// <summary>
        /// Opens the same dialog as editing, with the second argument set to true. Its return value
        /// is ignored, so nothing is written back.
        /// </summary>
        public void ConsultaRegra(IEnumerable<int> indices)
        {
            try
            {
                ValidadorDeIndices.Valida(indices, true);
                var itemVM = Itens[indices.First()];
                view.showWaitCursor();
                var regra = Services.Frota.ConsultaRegraDeManutencao(Login.SessionId, itemVM.Id);
                if (regra == null) throw new Exception("Agendamento não encontrado!");
                view.showDefaultCursor();
                view.EditaRegraDeManutencao(regra, true);
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally { view.showDefaultCursor(); }
        }
        #region Métodos privados
        /// <summary>
        /// Sends the live filter to the service. On failure, regras is set to an empty DTO, so
        /// carregaRegras still has an object to read.
        /// </summary>
        private void recuperaRegras()
        {
            try
            {
                view.showWaitCursor();
                regras = Services.Frota.ConsultaRegrasDeManutencao(Login.SessionId, Filtro);
                regras.Denormaliza();
            }
            catch (Exception ex)
            {
                regras = new RegrasDeManutencaoDTO();
                view.showMessage(ex);
            }
            finally { view.showDefaultCursor(); }
        }
        private void carregaRegras()
        {
            try
            {
                view.showWaitCursor();
                // List-change events are turned off during the rebuild. The finally block turns
                // them back on and calls ResetBindings, so the grid refreshes even if loading
                // fails partway.
                Itens.RaiseListChangedEvents = false;
                Itens.ClearAll();
                foreach (var item in regras.Itens) Itens.AddItem(new ItemVM(item));
            }
            catch(Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                Itens.RaiseListChangedEvents = true;
                Itens.ResetBindings();
                view.showDefaultCursor();
            }
        }
        /// <summary>
        /// Runs whenever TextoParaBusca changes. It works on the loaded Itens only, with no server
        /// call, and uses the same event-suppression pattern as carregaRegras.
        /// </summary>
        private void pesquisaRegras()
        {
            try
            {
                view.showWaitCursor();
                Itens.RaiseListChangedEvents = false;
                Itens.Search(TextoParaBusca);
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                Itens.RaiseListChangedEvents = true;
                Itens.ResetBindings();
                view.showDefaultCursor();
            }
        }
        /// <summary>
        /// Copies, field by field, each value the grid row needs from the full rule into the list
        /// item. A field left out here keeps its old value in the grid after an insert or edit.
        /// </summary>
        private void adapta(RegraDeManutencaoDTO regraDeManutencao, RegrasDeManutencaoDTO.Item item)
        {
            item.Ciclo = regraDeManutencao.Ciclo;
            item.CodigoDeFrota = regraDeManutencao.CodigoDeFrota;
            item.DataPrimeiraOcorrencia = regraDeManutencao.DataPrimeiraOcorrencia;
            item.DescricaoDoItemDeImobilizado = regraDeManutencao.DescricaoDoItemDeImobilizado;
            item.DescricaoDoTipoDeManutencao = regraDeManutencao.DescricaoDoTipoDeManutencao;
            item.HorasPrimeiraOcorrencia = regraDeManutencao.HorasPrimeiraOcorrencia;
            item.Id = regraDeManutencao.Id;
            item.IdCategoriaDeImobilizado = regraDeManutencao.IdCategoriaDeImobilizado;
            item.IdItemDeImobilizado = regraDeManutencao.IdItemDeImobilizado;
            item.IdUnidadeDeNegocio = regraDeManutencao.IdUnidadeDeNegocio;
            item.IdTipoDeManutencao = regraDeManutencao.IdTipoDeManutencao;
            item.IsAtiva = regraDeManutencao.IsAtiva;
            item.KmPrimeiraOcorrencia = regraDeManutencao.KmPrimeiraOcorrencia;
            item.NomeDaCategoriaDeImobilizado = regraDeManutencao.NomeDaCategoriaDeImobilizado;
            item.NomeDaUnidadeDeNegocio = regraDeManutencao.NomeDaUnidadeDeNegocio;
            item.TimeStamp = regraDeManutencao.TimeStamp;
            item.TipoDeCiclo = regraDeManutencao.TipoDeCiclo;
            item.UltimaLeituraDeHorimetroOdometro = regraDeManutencao.UltimaLeituraDeHorimetroOdometro;
        }
        #endregion
    }
}
