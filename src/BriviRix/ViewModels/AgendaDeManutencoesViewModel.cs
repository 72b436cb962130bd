/*
 * Shows a searchable, filterable grid of scheduled maintenances for fixed-asset items and keeps it
 * in step with a remote Frota service. The constructor calls AtualizaView, which fetches the
 * agenda using Filtro and rebuilds Itens as ItemVM rows; Filtro is loaded lazily from a saved JSON
 * preference the first time it is read. The filter modal edits Filtro in place, while
 * cloneDoFiltro holds the last applied state: CancelaFiltro copies it back, and AplicaFiltro takes
 * a new snapshot, saves the preference and reloads. Row actions take indices into the visible
 * Itens and use the view for dialogs. Inserts and deletes keep Itens, agendaDeManutencoes.Itens
 * and filterManager's original data in step, and most actions report exceptions through
 * view.showMessage.
 */
using Domain.selectable;
using Domain.service;
using Facilities.classes;
using Facilities.Services;
using GRBase.generico;
using GRBase.viewModel;
using BriviRix.Interfaces;
using Infra.Type;
using Infra.TypeExtension;
using Newtonsoft.Json;
using System;
using Facilities.Caches;
using static Facilities.Caches.Cache;
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Constants;

namespace BriviRix.ViewModels
{
    /// <summary>
    /// View model driven through IAgendaDeManutencoesView; cursors, messages and every dialog go
    /// through calls back into that view.
    /// </summary>
    public class AgendaDeManutencoesViewModel : VmBase
    {
        #region Private fields

        /// <summary>
        /// Latest result of ConsultaAgenda after Denormaliza. When the fetch fails it is replaced
        /// by a newly constructed DTO. Inserts and deletes also edit its Itens list directly.
        /// </summary>
        private AgendaDeManutencoesDTO agendaDeManutencoes;
        /// <summary>
        /// Filled on first read of CategoriasDeImobilizado. Null means not loaded yet, and a failed
        /// load leaves it null, so the next read tries again.
        /// </summary>
        private List<CategoriaDeImobilizadoDTO> categoriasDeImobilizado;
        /// <summary>
        /// Filled on first read of TiposDeManutencao, with the same null-means-retry rule as
        /// categoriasDeImobilizado.
        /// </summary>
        private List<TipoDeManutencaoDTO> tiposDeManutencao;
        /// <summary>
        /// Working filter that the modal's setters and Seleciona* methods change directly; it
        /// reaches the service only through recuperaManutencoesAgendadas.
        /// </summary>
        private FiltroDaAgendaDeManutencoesDTO filtro;
        /// <summary>
        /// Snapshot of Filtro as last loaded or applied. CancelaFiltro copies it back over the
        /// working filter.
        /// </summary>
        private FiltroDaAgendaDeManutencoesDTO cloneDoFiltro;
        /// <summary>
        /// Current search text. carregaManutencoesAgendadas applies it again after each rebuild.
        /// </summary>
        private string textoBusca;
        /// <summary>
        /// Holds the unfiltered ItemVM set and the per-property auto-filter options; its
        /// FilteredData is what Itens shows after a rebuild or Filtra.
        /// </summary>
        private readonly FilterManager<ItemVM> filterManager = new FilterManager<ItemVM>();
        private readonly IAgendaDeManutencoesView view;
        /// <summary>
        /// True while the modal has unapplied edits. Filter setters and Seleciona* set it;
        /// AplicaFiltro and CancelaFiltro clear it.
        /// </summary>
        private bool isBotoesDoFiltroVisiveis;

        #endregion

        #region Properties
        public string TextoBusca
        {
            get
            {
                return textoBusca;
            }
            set
            {
                // Setting the same text again returns early, so the search is not repeated and no
                // change is raised.
                if (string.Equals(textoBusca, value)) return;
                textoBusca = value;
                notify(nameof(TextoBusca));
                // The search runs on every real change, including a change to empty, as Filtra
                // does after replacing the rows.
                Itens.Search(textoBusca);
            }
        }

        /// <summary>
        /// Null when Login.PodeAcessar(390) succeeds, otherwise the logged-in user's id. It is
        /// worked out again on each read.
        /// </summary>
        public int? IdUsuario => Login.PodeAcessar(390) ? (int?)null : Login.IdUsuario;

        /// <summary>
        /// This and the four flags below ask Login on every read; nothing is cached.
        /// </summary>
        public bool IsInclusaoHabilitada => Login.PodeAcessar(1012);

        public bool IsAlteracaoHabilitada => Login.PodeAcessar(1013);

        public bool IsExclusaoHabilitada => Login.PodeAcessar(1014);

        public bool IsAnexacaoDeDocumentosHabilitada => Login.PodeAcessar(1017);

        public bool IsConsultaDeAnexosHabilitada => Login.PodeAcessar(1018);


        /// <summary>
        /// Loaded on first use from the Imobilizado service. On failure the error is shown and a
        /// new empty list is returned but not stored, so the next read calls the service again.
        /// </summary>
        public List<CategoriaDeImobilizadoDTO> CategoriasDeImobilizado
        {
            get
            {
                try
                {
                    if (!(categoriasDeImobilizado is null))
                        return categoriasDeImobilizado;

                    categoriasDeImobilizado = WebserviceClients.Services.Imobilizado.ListaCategoriasDeImobilizadoDTO(Login.SessionId).ToList();

                    return categoriasDeImobilizado;
                }
                catch (Exception ex)
                {
                    view.showMessage(ex);

                    return new List<CategoriaDeImobilizadoDTO>();
                }
                finally
                {
                    // Because finally runs on every read, even a cache hit sets the view back to
                    // the default cursor, including when the caller had set a wait cursor.
                    view.showDefaultCursor();
                }
            }
        }

        /// <summary>
        /// Loaded on first use from the Frota service, with the same cache, retry and cursor rules
        /// as CategoriasDeImobilizado.
        /// </summary>
        public List<TipoDeManutencaoDTO> TiposDeManutencao
        {
            get
            {
                try
                {
                    if (!(tiposDeManutencao is null))
                        return tiposDeManutencao;

                    tiposDeManutencao = WebserviceClients.Services.Frota.ListaTiposDeManutencoes(Login.SessionId).ToList();

                    return tiposDeManutencao;
                }
                catch (Exception ex)
                {
                    view.showMessage(ex);

                    return new List<TipoDeManutencaoDTO>();
                }
                finally
                {
                    view.showDefaultCursor();
                }
            }
        }

        /// <summary>
        /// Not cached here: each read goes to UnidadeDeNegocioCache.UnidadesFilhasAtivas and
        /// switches the cursor to wait and back.
        /// </summary>
        public List<UnidadeDeNegocioDTO> UnidadesDeNegocio
        {
            get
            {
                try
                {
                    view.showWaitCursor();

                    return UnidadeDeNegocioCache.UnidadesFilhasAtivas;
                }
                catch (Exception ex)
                {
                    view.showMessage(ex);

                    return new List<UnidadeDeNegocioDTO>();
                }
                finally
                {
                    view.showDefaultCursor();
                }
            }
        }
        
        /// <summary>
        /// Fixed list taken from the shared constants, not from the service.
        /// </summary>
        public List<string> Situacoes => Constants.Constants.SituacoesDeManutencoesAgendadas.Itens;

        #region Filtro

        /// <summary>
        /// Hides the base Filtro member. The first read loads the saved filter or builds an empty
        /// one, then takes the cancel snapshot.
        /// </summary>
        public new FiltroDaAgendaDeManutencoesDTO Filtro
        {
            get
            {
                if (!(filtro is null))
                    return filtro;

                // The preference key is the same one AplicaFiltro writes, so the last applied
                // filter comes back in a new session.
                var jsonDoUltimoFiltro = Login.GetPreferencia("FiltroDaAgendaDeManutencoes");

                if (jsonDoUltimoFiltro is null)
                {
                    // With no saved preference, every collection starts empty rather than null.
                    // The setters and labels call Clear, Any and Contains on them without null
                    // checks.
                    filtro = new FiltroDaAgendaDeManutencoesDTO
                    {
                        IdsCategorias = new List<int>(),
                        IdsTiposDeManutencao = new List<int>(),
                        IdsUnidadesDeNegocio = new List<int>(),
                        PeriodoRealizacao = new BasicPeriodoDTO(),
                        Situacoes = new List<string>(),
                    };
                }
                else
                {
                    filtro = JsonConvert.DeserializeObject<FiltroDaAgendaDeManutencoesDTO>(jsonDoUltimoFiltro);

                    // Saved JSON may leave out a collection or hold null for it; each one is
                    // replaced with an empty instance for the same reason.
                    filtro.IdsCategorias = filtro.IdsCategorias ?? new List<int>();
                    filtro.IdsTiposDeManutencao = filtro.IdsTiposDeManutencao ?? new List<int>();
                    filtro.IdsUnidadesDeNegocio = filtro.IdsUnidadesDeNegocio ?? new List<int>();
                    filtro.PeriodoRealizacao = filtro.PeriodoRealizacao ?? new BasicPeriodoDTO();
                    filtro.Situacoes = filtro.Situacoes ?? new List<string>();
                }

                // The snapshot is taken after the nulls are replaced, so CancelaFiltro never
                // copies null collections back.
                cloneDoFiltro = filtro.Clona();

                return filtro;
            }
            set
            {
                // Assigning the current instance does nothing. cloneDoFiltro is not updated here
                // and still holds the previous snapshot.
                if (Equals(filtro, value)) return;
                filtro = value;
                // Raises a change for every property derived from the filter, so bound labels and
                // checkboxes read the new instance.
                notify(nameof(IsFiltrarCategorias));
                notify(nameof(DescricoesDosFiltros));
                notify(nameof(IsFiltrarTiposDeManutencao));
                notify(nameof(IsFiltrarUnidadesDeNegocio));
                notify(nameof(IsFiltrarPeriodoRealizacao));
                notify(nameof(IsFiltrarSituacoes));
                notify(nameof(NomesDasCategorias));
                notify(nameof(DescricoesDosTiposDeManutencao));
                notify(nameof(NomesDasUnidadesDeNegocio));
                notify(nameof(DescricaoDoPeriodoRealizacao));
                notify(nameof(NomesDasSituacoes));
                notify(nameof(Filtro));
            }
        }

        /// <summary>
        /// Only this class sets it (private setter); the change is raised only when the value
        /// actually changes.
        /// </summary>
        public bool IsBotoesDoFiltroVisiveis
        {
            get
            {
                return isBotoesDoFiltroVisiveis;
            }
            private set
            {
                if (isBotoesDoFiltroVisiveis == value) return;
                isBotoesDoFiltroVisiveis = value;
                notify(nameof(IsBotoesDoFiltroVisiveis));
            }
        }

        /// <summary>
        /// Reads and writes Filtro.IsFiltrarCategorias directly, so the change takes effect only
        /// when AplicaFiltro runs.
        /// </summary>
        public bool IsFiltrarCategorias
        {
            get
            {
                return Filtro.IsFiltrarCategorias;
            }
            set
            {
                if (IsFiltrarCategorias == value) return;
                Filtro.IsFiltrarCategorias = value;
                // Switching the filter off drops the selected ids, so turning it back on starts
                // with nothing selected.
                if (!value) Filtro.IdsCategorias.Clear();
                IsBotoesDoFiltroVisiveis = true;
                // Only the summary dictionary and the flag raise changes here; NomesDasCategorias
                // is raised by SelecionaCategorias.
                notify(nameof(DescricoesDosFiltros));
                notify(nameof(IsFiltrarCategorias));
            }
        }

        /// <summary>
        /// Same pattern as IsFiltrarCategorias, over the maintenance-type ids.
        /// </summary>
        public bool IsFiltrarTiposDeManutencao
        {
            get
            {
                return Filtro.IsFiltrarTiposDeManutencao;
            }
            set
            {
                if (IsFiltrarTiposDeManutencao == value) return;
                Filtro.IsFiltrarTiposDeManutencao = value;
                if (!value) Filtro.IdsTiposDeManutencao.Clear();
                IsBotoesDoFiltroVisiveis = true;
                notify(nameof(DescricoesDosFiltros));
                notify(nameof(IsFiltrarTiposDeManutencao));
            }
        }

        /// <summary>
        /// Same pattern as IsFiltrarCategorias, over the business-unit ids.
        /// </summary>
        public bool IsFiltrarUnidadesDeNegocio
        {
            get
            {
                return Filtro.IsFiltrarUnidadesDeNegocio;
            }
            set
            {
                if (IsFiltrarUnidadesDeNegocio == value) return;
                Filtro.IsFiltrarUnidadesDeNegocio = value;
                if (!value) Filtro.IdsUnidadesDeNegocio.Clear();
                IsBotoesDoFiltroVisiveis = true;
                notify(nameof(DescricoesDosFiltros));
                notify(nameof(IsFiltrarUnidadesDeNegocio));
            }
        }

        /// <summary>
        /// Unlike the other flags, switching this off keeps PeriodoRealizacao's dates, so turning
        /// it back on brings back the earlier range.
        /// </summary>
        public bool IsFiltrarPeriodoRealizacao
        {
            get
            {
                return Filtro.IsFiltrarPeriodoRealizacao;
            }
            set
            {
                if (IsFiltrarPeriodoRealizacao == value) return;
                Filtro.IsFiltrarPeriodoRealizacao = value;
                IsBotoesDoFiltroVisiveis = true;
                notify(nameof(DescricoesDosFiltros));
                notify(nameof(IsFiltrarPeriodoRealizacao));
            }
        }

        /// <summary>
        /// Same pattern as IsFiltrarCategorias, over the Situacoes strings.
        /// </summary>
        public bool IsFiltrarSituacoes
        {
            get
            {
                return Filtro.IsFiltrarSituacoes;
            }
            set
            {
                if (IsFiltrarSituacoes == value) return;
                Filtro.IsFiltrarSituacoes = value;
                if (!value) Filtro.Situacoes.Clear();
                IsBotoesDoFiltroVisiveis = true;
                notify(nameof(DescricoesDosFiltros));
                notify(nameof(IsFiltrarSituacoes));
            }
        }

        /// <summary>
        /// Short label for the chosen categories. Unlike the sibling labels, it does not check
        /// IsFiltrarCategorias first.
        /// </summary>
        public string NomesDasCategorias
        {
            get
            {
                if (Filtro.IdsCategorias is null || !Filtro.IdsCategorias.Any())
                    return "Categorias";

                // Names come out in CategoriasDeImobilizado order, not in the order they were
                // selected. Reading it may call the service the first time.
                var descricoes = CategoriasDeImobilizado.Where(c => Filtro.IdsCategorias.Contains(c.Id)).Select(c => c.Nome).ToList();

                // Ids that match no loaded category, for example after a failed load, fall back to
                // the placeholder.
                if (!descricoes.Any())
                    return "Categorias";

                // Example: ids {4, 9} matching "Tratores" and "Caminhões" give "Tratores + 1"; a
                // single match gives just its name.
                return descricoes.Count == 1 ? descricoes.First() : $"{descricoes.First()} + {descricoes.Count - 1}";
            }
        }

        public string DescricoesDosTiposDeManutencao
        {
            get
            {
                // Returns empty when the filter is off, so the summary shows nothing for this
                // filter.
                if (!Filtro.IsFiltrarTiposDeManutencao)
                    return string.Empty;

                if (Filtro.IdsTiposDeManutencao is null || !Filtro.IdsTiposDeManutencao.Any())
                    return "Tipos de manutenção";

                // Looked up against TiposDeManutencao; the result follows the same
                // first-name-plus-count rule as the category label.
                var descricoes = TiposDeManutencao.Where(e => Filtro.IdsTiposDeManutencao.Contains(e.Id)).Select(e => e.Descricao).ToList();

                if (!descricoes.Any())
                    return "Tipos de manutenção";

                return descricoes.Count == 1 ? descricoes.First() : $"{descricoes.First()} + {descricoes.Count - 1}";
            }
        }

        public string NomesDasUnidadesDeNegocio
        {
            get
            {
                // Returns empty when off; otherwise it matches the ids against UnidadesDeNegocio,
                // which is read from the cache each time.
                if (!Filtro.IsFiltrarUnidadesDeNegocio)
                    return string.Empty;

                if (Filtro.IdsUnidadesDeNegocio is null || !Filtro.IdsUnidadesDeNegocio.Any())
                    return "Unidades de negócio";

                var descricoes = UnidadesDeNegocio.Where(c => Filtro.IdsUnidadesDeNegocio.Contains(c.Id)).Select(c => c.Nome).ToList();

                if (!descricoes.Any())
                    return "Unidades de negócio";

                return descricoes.Count == 1 ? descricoes.First() : $"{descricoes.First()} + {descricoes.Count - 1}";
            }
        }

        public string DescricaoDoPeriodoRealizacao
        {
            get
            {
                // Uses the period DTO's own Descricao and does not check
                // IsFiltrarPeriodoRealizacao.
                return Filtro.PeriodoRealizacao.Descricao;
            }
        }

        public string NomesDasSituacoes
        {
            get
            {
                if (!Filtro.IsFiltrarSituacoes)
                    return string.Empty;

                if (Filtro.Situacoes is null || !Filtro.Situacoes.Any())
                    return "Situações";

                // The stored strings are joined directly, e.g. "Realizada, A Realizar"; there is
                // no lookup.
                return Filtro.Situacoes.FromList(", ");
            }
        }

        /// <summary>
        /// A new dictionary is built on each read. It holds entries only for enabled filters, added
        /// in the order of the lines below.
        /// </summary>
        public Dictionary<string, string> DescricoesDosFiltros
        {
            get
            {
                var descricoesDosFiltros = new Dictionary<string, string>();
                if (IsFiltrarCategorias) descricoesDosFiltros.Add("Categoria: ", NomesDasCategorias);
                if (IsFiltrarTiposDeManutencao) descricoesDosFiltros.Add("Tipo de manutenção: ", DescricoesDosTiposDeManutencao);
                if (IsFiltrarUnidadesDeNegocio) descricoesDosFiltros.Add("Unidade de negócio: ", NomesDasUnidadesDeNegocio);
                if (IsFiltrarPeriodoRealizacao) descricoesDosFiltros.Add("Período: ", DescricaoDoPeriodoRealizacao);
                if (IsFiltrarSituacoes) descricoesDosFiltros.Add("Situações: ", NomesDasSituacoes);

                return descricoesDosFiltros;
            }
        }

        #endregion

        /// <summary>
        /// The list the grid binds to. Row indices passed to the actions are positions in this list
        /// after sorting, auto-filter and search.
        /// </summary>
        public ExtendedBindingList<ItemVM> Itens { get; } = new ExtendedBindingList<ItemVM>();

        #endregion

        #region Construtor

        public AgendaDeManutencoesViewModel(IAgendaDeManutencoesView view)
        {
            // The view must be stored before AtualizaView, because loading calls view methods.
            // Construction loads synchronously and reads Filtro for the first time.
            this.view = view;
            AtualizaView();
        }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Fetches first and rebuilds second, because the rebuild reads agendaDeManutencoes. Both
        /// helpers catch their own errors, so the catch here seldom runs.
        /// </summary>
        public void AtualizaView()
        {
            try
            {
                view.showWaitCursor();

                recuperaManutencoesAgendadas();

                carregaManutencoesAgendadas();
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void ConsultaLog(IEnumerable<int> indices)
        {
            try
            {
                // Any ArgumentOutOfRangeException from validation or ElementAt ends the action
                // without a message.
                ValidadorDeIndices.Valida(indices, true);

                // Only the first index is used; it is looked up in the visible list.
                var itemVM = Itens.ElementAt(indices.First());

                // For Id 42 the description reads "Agenda de manutenções 42" before Fmt is
                // applied.
                var descricaoDaTransacao = $"Agenda de manutenções {itemVM.Item.Id}".Fmt();

                view.ApresentaHistoricoDeTransacoes("AGENDA DE MANUTENÇÕES", itemVM.Item.Id, descricaoDaTransacao);
            }
            catch (ArgumentOutOfRangeException) { return; }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Three selection dialogs in a row: asset, maintenance type, cycle. A null answer at any
        /// step, or an id no longer found, returns with nothing changed.
        /// </summary>
        public void IncluiManutencaoAgendada()
        {
            try
            {
                var itensSelecionaveis = new ExtendedSelectableListFactory().Create(ItemDeImobilizadoCache.ItensAtivos);

                var opcaoSelecionada = view.SelecionaItem("Selecione o bem", itensSelecionaveis);
                if (opcaoSelecionada is null) return;

                var itemDeImobilizado = ItemDeImobilizadoCache.Consulta(opcaoSelecionada.Id);
                if (itemDeImobilizado is null) return;

                // Types come from CacheLocal.TiposDeManutencoes, not from the TiposDeManutencao
                // property used by the filter.
                itensSelecionaveis = new ExtendedSelectableListFactory().Create(CacheLocal.TiposDeManutencoes);
                opcaoSelecionada = view.SelecionaItem("Selecione o tipo de manutenção", itensSelecionaveis);
                if (opcaoSelecionada is null) return;

                var tipoDeManutencao = CacheLocal.TiposDeManutencoes.FirstOrDefault(t => t.Id == opcaoSelecionada.Id);
                if (tipoDeManutencao is null) return;

                // The chosen Caption becomes TipoDeCiclo. ItemVM only formats "Dias", "Horas" and
                // "Km", so any other caption shows blank cells.
                itensSelecionaveis = new ExtendedSelectableListFactory().Create(Constants.Constants.TiposDeCiclosDeManutencao.Valores);
                var cicloSelecionado = view.SelecionaItem("Selecione o ciclo", itensSelecionaveis);
                if (cicloSelecionado is null) return;

                var manutencaoAgendada = new ManutencaoAgendadaDTO
                {
                    CodigoDeFrota = itemDeImobilizado.CodigoDeFrota,
                    DescricaoDoItemDeImobilizado = itemDeImobilizado.Descricao,
                    DescricaoDoTipoDeManutencao = tipoDeManutencao.Descricao,
                    IdCategoriaDeImobilizado = itemDeImobilizado.IdCategoria,
                    IdItemDeImobilizado = itemDeImobilizado.Id,
                    IdTipoDeManutencao = tipoDeManutencao.Id,
                    IdUnidadeDeNegocio = itemDeImobilizado.IdUnidadeDeNegocio,
                    NomeDaCategoriaDeImobilizado = itemDeImobilizado.NomeDaCategoria,
                    NomeDaUnidadeDeNegocio = itemDeImobilizado.NomeDaUnidadeDeNegocio,
                    TipoDeCiclo = cicloSelecionado.Caption
                };

                // The row is added locally only when the edit dialog returns true.
                if (!view.EditaManutencaoAgendada(manutencaoAgendada, false)) return;

                // The asset's current reading is set on the row here because adapta never copies
                // HorimetroOdometroAtual.
                var item = new AgendaDeManutencoesDTO.Item
                {
                    HorimetroOdometroAtual = itemDeImobilizado.HorimetroOdometroAtual
                };

                // Copies everything the dialog may have filled in, including Id and TimeStamp,
                // into the new row.
                adapta(manutencaoAgendada, item);

                // The row is added in three places: the visible list, the backing agenda, and a
                // rebuilt filterManager source. The new ItemVM wrappers there share the same Item
                // objects.
                Itens.AddItem(new ItemVM(item));
                agendaDeManutencoes.Itens.Add(item);
                filterManager.ReplaceOriginalData(agendaDeManutencoes.Itens.Select(i => new ItemVM(i)));
                // Sends a single refresh to the grid after the list has been changed directly.
                Itens.ResetBindings();
            }
            catch (ArgumentOutOfRangeException) { return; }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Loads a fresh copy from the server by Id rather than editing the local row. It then
        /// copies the result into the row's existing Item.
        /// </summary>
        public void AlteraManutencaoAgendada(IEnumerable<int> indices)
        {
            try
            {
                ValidadorDeIndices.Valida(indices, true);

                var itemVM = Itens.ElementAt(indices.First());

                view.showWaitCursor();

                var manutencaoAgendada = WebserviceClients.Services.Frota.ConsultaManutencaoAgendada(Login.SessionId, itemVM.Item.Id);

                // The cursor is reset before the modal dialog so the dialog does not open with a
                // busy cursor.
                view.showDefaultCursor();

                if (!view.EditaManutencaoAgendada(manutencaoAgendada, false)) return;

                // Item is changed in place; every ItemVM wrapping it sees the new values, which is
                // why ResetBindings alone is enough.
                adapta(manutencaoAgendada, itemVM.Item);

                Itens.ResetBindings();
            }
            catch (ArgumentOutOfRangeException) { return; }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Several rows may be deleted at once. Ids are taken from the visible positions before
        /// confirming, while the indices still point to those rows.
        /// </summary>
        public void ExcluiManutencoesAgendadas(IEnumerable<int> indices)
        {
            try
            {
                ValidadorDeIndices.Valida(indices);

                var ids = indices.Select(i => Itens[i].Item.Id).ToArray();

                if (!view.Confirma("Confirma exclusão?"))
                    return;

                view.showWaitCursor();

                // If the server call throws, the local lists stay as they were, because the
                // removal below is skipped.
                WebserviceClients.Services.Frota.ExcluiManutencoesAgendadas(Login.SessionId, ids);

                // Removes from the highest index down so earlier removals don't shift later ones.
                // For {1, 3}, row 3 goes first and then row 1; going upward would remove row 1 and
                // then what was row 4.
                foreach (var idx in indices.OrderByDescending(i => i))
                    Itens.RemoveAt(idx);
                // The backing list is matched by id, not by position, and the filter source is
                // rebuilt from what remains.
                agendaDeManutencoes.Itens.RemoveAll(i => ids.Contains(i.Id));
                filterManager.ReplaceOriginalData(agendaDeManutencoes.Itens.Select(i => new ItemVM(i)));
            }
            catch (ArgumentOutOfRangeException) { return; }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Opens the same editor with true as the second argument; its result is ignored and
        /// nothing local is updated.
        /// </summary>
        public void ConsultaManutencaoAgendada(IEnumerable<int> indices)
        {
            try
            {
                ValidadorDeIndices.Valida(indices, true);

                var itemVM = Itens.ElementAt(indices.First());

                view.showWaitCursor();

                var manutencaoAgendada = WebserviceClients.Services.Frota.ConsultaManutencaoAgendada(Login.SessionId, itemVM.Item.Id);

                view.showDefaultCursor();

                view.EditaManutencaoAgendada(manutencaoAgendada, true);
            }
            catch (ArgumentOutOfRangeException) { return; }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }
        #endregion

        #region Filtragem/Agrupamento/Ordenação

        public void Ordena(string nomeDaPropriedade)
        {
            try
            {
                view.showWaitCursor();

                // Sorts the visible list by the named property; sorting on DataPrevista or
                // DataRealizada gives chronological order.
                Itens.Sort(nomeDaPropriedade);

                view.showDefaultCursor();
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void Filtra(string nomeDaPropriedade)
        {
            try
            {
                // The options are taken from filterManager; only a copy is shown, so cancelling
                // leaves the real selections as they were.
                var originalOptions = filterManager.GetOptions(nomeDaPropriedade);

                var clone = CloneObject<SelectableList>.Clone(originalOptions);
                if (!view.SelecionaOpcoesDeAutoFiltro(clone))
                    return;
                // On confirm, the edited copy is written back into originalOptions before the
                // filters are applied again.
                CloneObject<SelectableList>.Clone(clone, ref originalOptions);

                filterManager.ApplyFilters();

                // Replaces the rows shown with the newly filtered set. Search text is then
                // cleared; the setter runs Itens.Search only if the text was not already empty.
                Itens.Replace(filterManager.FilteredData.ToList());
                TextoBusca = string.Empty;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Reports whether filterManager has an auto-filter set on the named property.
        /// </summary>
        public bool FiltroAtivado(string nomeDaPropriedade) => filterManager != null && filterManager.IsFiltered(nomeDaPropriedade);

        #endregion

        #region Conteúdo dos Documentos
        public void AnexaDocumentos(int[] indices)
        {
            try
            {
                // Only ArgumentOutOfRangeException is passed over silently. This method and
                // ConsultaAnexos do not reset the cursor.
                ValidadorDeIndices.Valida(indices, true);

                var itemVM = Itens.ElementAt(indices.First());
                // The title is "Manutenção agendada " plus the asset description; documents are
                // linked under "Obrigação Agendada" with the row Id.
                var titulo = "Manutenção agendada " + itemVM.DescricaoDoItemDeImobilizado;
                var processo = new ImportadorDeDocumentosCompartilhados(view);
                processo.Importa(titulo, "Obrigação Agendada", itemVM.Item.Id);
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception e)
            {
                view.showMessage(e);
            }
        }

        public void ConsultaAnexos(int[] indices)
        {
            try
            {
                ValidadorDeIndices.Valida(indices, true);

                var itemVM = Itens.ElementAt(indices.First());
                // A null description becomes an empty title; the link key and category are the
                // same ones AnexaDocumentos uses.
                var titulo = itemVM.DescricaoDoItemDeImobilizado ?? "";
                view.ConsultaDocumentosVinculados(titulo, "Obrigação Agendada", itemVM.Item.Id);
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception e)
            {
                view.showMessage(e);
            }
        }
        #endregion

        #region Ações disparadas pelo Modal de Filtro

        public void AplicaFiltro()
        {
            try
            {
                // Order matters: hide the buttons, take the new cancel snapshot, save the
                // preference, then reload. A failed fetch still leaves the new filter saved.
                IsBotoesDoFiltroVisiveis = false;
                cloneDoFiltro = Filtro.Clona();
                Login.SetPreferencia("FiltroDaAgendaDeManutencoes", JsonConvert.SerializeObject(Filtro));
                recuperaManutencoesAgendadas();
                carregaManutencoesAgendadas();
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
        }

        public void CancelaFiltro()
        {
            IsBotoesDoFiltroVisiveis = false;
            // Copies into the existing Filtro instance rather than assigning a new one, so the
            // Filtro setter is skipped. Each derived property is then raised by hand.
            FiltroDaAgendaDeManutencoesDTO.Copia(cloneDoFiltro, Filtro);
            notify(nameof(IsFiltrarCategorias));
            notify(nameof(IsFiltrarTiposDeManutencao));
            notify(nameof(IsFiltrarUnidadesDeNegocio));
            notify(nameof(IsFiltrarPeriodoRealizacao));
            notify(nameof(IsFiltrarSituacoes));
            notify(nameof(NomesDasCategorias));
            notify(nameof(DescricoesDosTiposDeManutencao));
            notify(nameof(NomesDasUnidadesDeNegocio));
            notify(nameof(DescricaoDoPeriodoRealizacao));
            notify(nameof(NomesDasSituacoes));
        }

        public void SelecionaCategorias()
        {
            try
            {
                // Reading CategoriasDeImobilizado may call the service, and its finally resets the
                // cursor set here.
                view.showWaitCursor();

                var opcoesSelecionaveis = new ExtendedSelectableListFactory().Create(CategoriasDeImobilizado, Filtro.IdsCategorias);

                // The dialog opens with the current ids selected; null means it was cancelled, and
                // the filter stays as it was.
                var idsCategorias = view.SelecionaMultiplosItens("Seleciona as categorias", opcoesSelecionaveis, Filtro.IdsCategorias, true);

                if (idsCategorias is null)
                {
                    return;
                }

                // Enabling the flag also shows the apply and cancel buttons. The new ids wait in
                // Filtro until AplicaFiltro.
                IsFiltrarCategorias = true;

                // The dialog's list replaces the filter's list rather than being merged into it.
                Filtro.IdsCategorias = idsCategorias;
                notify(nameof(NomesDasCategorias));
                IsBotoesDoFiltroVisiveis = true;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void SelecionaTiposDeManutencao()
        {
            try
            {
                view.showWaitCursor();

                // Same flow as SelecionaCategorias; TiposDeManutencao may also load on first use
                // here.
                var opcoesSelecionaveis = new ExtendedSelectableListFactory().Create(TiposDeManutencao, Filtro.IdsTiposDeManutencao);

                var idsTiposDeManutencao = view.SelecionaMultiplosItens("Seleciona os tipos de manutenção", opcoesSelecionaveis, Filtro.IdsTiposDeManutencao, true);

                if (idsTiposDeManutencao is null)
                {
                    return;
                }

                IsFiltrarTiposDeManutencao = true;

                Filtro.IdsTiposDeManutencao = idsTiposDeManutencao;
                notify(nameof(DescricoesDosTiposDeManutencao));
                IsBotoesDoFiltroVisiveis = true;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void SelecionaUnidadesDeNegocio()
        {
            try
            {
                view.showWaitCursor();

                // Same flow as SelecionaCategorias, with options read from UnidadeDeNegocioCache
                // through UnidadesDeNegocio.
                var opcoesSelecionaveis = new ExtendedSelectableListFactory().Create(UnidadesDeNegocio, Filtro.IdsUnidadesDeNegocio);

                var idsUnidadesDeNegocio = view.SelecionaMultiplosItens("Seleciona as unidades de negócio", opcoesSelecionaveis, Filtro.IdsUnidadesDeNegocio, true);

                if (idsUnidadesDeNegocio is null)
                {
                    return;
                }

                IsFiltrarUnidadesDeNegocio = true;

                Filtro.IdsUnidadesDeNegocio = idsUnidadesDeNegocio;
                notify(nameof(NomesDasUnidadesDeNegocio));
                IsBotoesDoFiltroVisiveis = true;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void SelecionaPeriodoRealizacao()
        {
            try
            {
                view.showWaitCursor();

                // A clone is edited, so cancelling the dialog leaves Filtro.PeriodoRealizacao and
                // its flag as they were.
                var periodoClone = Filtro.PeriodoRealizacao.Clone();

                // An unset start becomes 30 days before today; if today is the 31st, the start is
                // the 1st of the same month. An unset end becomes today.
                if (periodoClone.DataInicial <= DateTime.MinValue)
                    periodoClone.DataInicial = DateTime.Today.AddDays(-30);

                if (periodoClone.DataFinal <= DateTime.MinValue)
                    periodoClone.DataFinal = DateTime.Today;

                if (!view.EditaPeriodo(periodoClone))
                    return;

                // Copied into the existing period object. The defaults above are kept only if the
                // dialog was confirmed.
                BasicPeriodoDTO.Copy(periodoClone, Filtro.PeriodoRealizacao);

                IsFiltrarPeriodoRealizacao = true;
                notify(nameof(DescricaoDoPeriodoRealizacao));
                IsBotoesDoFiltroVisiveis = true;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void SelecionaSituacoes()
        {
            try
            {
                // Ids 1 and 2 exist only inside this dialog and map to the strings "Realizada" and
                // "A Realizar".
                var idsDasSituacoes = new List<int>();

                // The initial selection reads IsIncluirRealizadas and IsIncluirARealizar. The
                // result goes into Filtro.Situacoes, and those two flags are not written here.
                if (Filtro.IsIncluirRealizadas) idsDasSituacoes.Add(1);
                if (Filtro.IsIncluirARealizar) idsDasSituacoes.Add(2);

                var situacoes = new ExtendedSelectableList();
                situacoes.AddItem(new SelectableItem(Filtro.IsIncluirRealizadas, 1, "Realizada"));
                situacoes.AddItem(new SelectableItem(Filtro.IsIncluirARealizar, 2, "A Realizar"));

                var idsSituacoesSelecionadas = view.SelecionaMultiplosItens("Considerar", situacoes, idsDasSituacoes, true);

                if (idsSituacoesSelecionadas is null)
                    return;

                IsFiltrarSituacoes = true;

                // A new list is built from the answer: picking both gives ["Realizada", "A
                // Realizar"], and picking none gives an empty list with the filter still on.
                Filtro.Situacoes = new List<string>();
                if (idsSituacoesSelecionadas.Contains(1)) Filtro.Situacoes.Add("Realizada");
                if (idsSituacoesSelecionadas.Contains(2)) Filtro.Situacoes.Add("A Realizar");

                notify(nameof(NomesDasSituacoes));
                IsBotoesDoFiltroVisiveis = true;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }
        #endregion

        #region Métodos privados

        private void recuperaManutencoesAgendadas()
        {
            try
            {
                view.showWaitCursor();

                // Sends the whole current Filtro with the session id; Denormaliza is run on the
                // result before any row is built.
                agendaDeManutencoes = WebserviceClients.Services.Frota.ConsultaAgenda(Login.SessionId, Filtro);

                agendaDeManutencoes.Denormaliza();
            }
            catch (Exception e)
            {
                // On failure a newly constructed DTO takes its place, so the rebuild that follows
                // still has an object to read.
                agendaDeManutencoes = new AgendaDeManutencoesDTO();
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        private void carregaManutencoesAgendadas()
        {
            try
            {
                view.showWaitCursor();

                // Change events are switched off while the list is rebuilt, so the grid gets one
                // refresh at the end instead of one per row.
                Itens.RaiseListChangedEvents = false;

                Itens.ClearAll();
                // The search is cleared before refilling, so the new rows are not judged against
                // the old search while they are added.
                Itens.Search(null);

                foreach (var item in agendaDeManutencoes.Itens)
                {
                    Itens.AddItem(new ItemVM(item));
                }

                // The new ItemVMs become filterManager's source. Itens is then replaced with only
                // the rows that pass the current auto-filters.
                filterManager.ReplaceOriginalData(Itens);
                Itens.Replace(filterManager.FilteredData.ToList());

                // The previous search is applied again to the filtered rows.
                if (!string.IsNullOrEmpty(textoBusca))
                    Itens.Search(textoBusca);
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                // Runs even after an error, so the grid never stays with change events switched
                // off.
                Itens.RaiseListChangedEvents = true;
                Itens.ResetBindings();
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Copies field by field from the service DTO into a grid row. HorimetroOdometroAtual is
        /// not copied, so the row keeps its current reading. A field added to both DTOs must also
        /// be added here.
        /// </summary>
        private void adapta(ManutencaoAgendadaDTO manutencaoAgendada, AgendaDeManutencoesDTO.Item item)
        {
            item.CodigoDeFrota = manutencaoAgendada.CodigoDeFrota;
            item.DataPrevista = manutencaoAgendada.DataPrevista;
            item.DataRealizada = manutencaoAgendada.DataRealizada;
            item.DescricaoDoItemDeImobilizado = manutencaoAgendada.DescricaoDoItemDeImobilizado;
            item.DescricaoDoTipoDeManutencao = manutencaoAgendada.DescricaoDoTipoDeManutencao;
            item.HorimetroPrevisto = manutencaoAgendada.HorimetroPrevisto;
            item.HorimetroRealizado = manutencaoAgendada.HorimetroRealizado;
            item.Id = manutencaoAgendada.Id;
            item.IdCategoriaDeImobilizado = manutencaoAgendada.IdCategoriaDeImobilizado;
            item.IdItemDeImobilizado = manutencaoAgendada.IdItemDeImobilizado;
            item.IdRegra = manutencaoAgendada.IdRegra;
            item.IdTipoDeManutencao = manutencaoAgendada.IdTipoDeManutencao;
            item.IdUnidadeDeNegocio = manutencaoAgendada.IdUnidadeDeNegocio;
            item.KmPrevisto = manutencaoAgendada.KmPrevisto;
            item.KmRealizado = manutencaoAgendada.KmRealizado;
            item.NomeDaCategoriaDeImobilizado = manutencaoAgendada.NomeDaCategoriaDeImobilizado;
            item.NomeDaUnidadeDeNegocio = manutencaoAgendada.NomeDaUnidadeDeNegocio;
            item.TimeStamp = manutencaoAgendada.TimeStamp;
            item.TipoDeCiclo = manutencaoAgendada.TipoDeCiclo;
        }
        #endregion

        #region ItemVM
        /// <summary>
        /// Grid row. Every display property reads through to Item, so changing Item changes what
        /// the grid shows after ResetBindings.
        /// </summary>
        public class ItemVM : VmBase
        {
            public AgendaDeManutencoesDTO.Item Item { get; }

            public string CodigoDeFrota => Item.CodigoDeFrota;

            public string DescricaoDoItemDeImobilizado => Item.DescricaoDoItemDeImobilizado;

            public string NomeDaCategoriaDeImobilizado => Item.NomeDaCategoriaDeImobilizado;

            public string DescricaoDoTipoDeManutencao => Item.DescricaoDoTipoDeManutencao;

            public string NomeDaUnidadeDeNegocio => Item.NomeDaUnidadeDeNegocio;

            /// <summary>
            /// Only hour and km cycles have a current reading; "Dias", any other cycle, or a null
            /// reading show as null.
            /// </summary>
            public string Atual
            {
                get
                {
                    switch (Item.TipoDeCiclo)
                    {
                        case "Horas":
                            // The pattern uses the current culture's separators: 1234.5 gives
                            // "1.234,50 horas" under pt-BR and "1,234.50 horas" under en-US.
                            return Item.HorimetroOdometroAtual?.ToString("#,##0.00 horas");
                        case "Km":
                            return Item.HorimetroOdometroAtual?.ToString("#,##0.00 km");
                    }

                    return null;
                }
            }

            /// <summary>
            /// Chooses the predicted field by cycle: the date for "Dias", hours for "Horas", km for
            /// "Km"; any other cycle gives null.
            /// </summary>
            public string Previsto
            {
                get
                {
                    switch (Item.TipoDeCiclo)
                    {
                        case "Dias":
                            // The "/" in this date pattern is replaced by the current culture's
                            // date separator.
                            return Item.DataPrevista?.ToString("dd/MM/yyyy");
                        case "Horas":
                            return Item.HorimetroPrevisto?.ToString("#,##0.00 horas");
                        case "Km":
                            return Item.KmPrevisto?.ToString("#,##0.00 km");
                    }

                    return null;
                }
            }

            /// <summary>
            /// Same switch as Previsto, reading the realized date, hours and km instead.
            /// </summary>
            public string Realizado
            {
                get
                {
                    switch (Item.TipoDeCiclo)
                    {
                        case "Dias":
                            return Item.DataRealizada?.ToString("dd/MM/yyyy");
                        case "Horas":
                            return Item.HorimetroRealizado?.ToString("#,##0.00 horas");
                        case "Km":
                            return Item.KmRealizado?.ToString("#,##0.00 km");
                    }

                    return null;
                }
            }

            /// <summary>
            /// Raw dates; sorting on these orders by time, whereas sorting the Previsto string
            /// compares text starting with the day.
            /// </summary>
            public DateTime? DataPrevista => Item.DataPrevista;

            public DateTime? DataRealizada => Item.DataRealizada;

            /// <summary>
            /// Leaves Item null, and every display getter dereferences Item, so Item must be set
            /// before any of them is read.
            /// </summary>
            public ItemVM()
            {
            }

            /// <summary>
            /// Stores the reference itself, so this row and agendaDeManutencoes share one DTO
            /// instance.
            /// </summary>
            public ItemVM(AgendaDeManutencoesDTO.Item item)
            {
                Item = item;
            }
        }
        #endregion
    }
}
