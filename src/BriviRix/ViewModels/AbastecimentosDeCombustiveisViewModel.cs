/*
 * Loads fuel-filling records for a date range from a REST endpoint, wraps each in a row view model
 * and exposes them as a bindable list that ends with a computed totals row. The filter period is
 * read lazily from a saved user preference and written back when filters are applied. Column
 * auto-filters go through a FilterManager that keeps the unfiltered rows, and free-text search
 * then runs on the bound list. Fetching (recuperaAbastecimentos) fills the abastecimentos DTO and
 * loading (carregaAbastecimentos) rebuilds the list from it, so they run in that order. Row
 * actions map a grid index to its record, skip the totals row and report failures through the
 * view.
 */
using DataTransfer.DTO;
using Domain.entity;
using Domain.selectable;
using Domain.service;
using Facilities.Caches;
using Facilities.classes;
using GRBase.viewModel;
using BriviRix.Interfaces;
using Infra.Type;
using Infra.TypeExtension;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using static DataTransfer.DTO.AbastecimentosDeCombustiveisDTO;

namespace BriviRix.ViewModels
{
    /// <summary>
    /// View model behind the fuel-filling screen; the row and filter actions catch their exceptions
    /// and show them through view.showMessage rather than rethrowing.
    /// </summary>
    public class AbastecimentosDeCombustiveisViewModel
    {
        private readonly IAbastecimentosDeCombutiveisView view;
        /// <summary>
        /// Server result for the current period. It is replaced on every fetch and kept in step
        /// with the grid when rows are added or deleted, because the FilterManager is rebuilt from
        /// its Abastecimentos list.
        /// </summary>
        private AbastecimentosDeCombustiveisDTO abastecimentos;
        /// <summary>
        /// Backing field for Filtro; it stays null until the first read of Filtro fills it.
        /// </summary>
        private FiltroAbastecimentosDeCombustiveisDTO filtro;
        /// <summary>
        /// Current search text; the TextoParaBusca setter searches right away, and
        /// carregaAbastecimentos repeats the search after each reload.
        /// </summary>
        private string textoParaBusca;
        public FiltroAbastecimentosDeCombustiveisDTO Filtro
        {
            // Builds the filter once and caches it in the field. It comes from the JSON saved
            // under the preference key or, when none is saved, covers one month ago to today; read
            // on 15/03, for example, it spans 15/02 to 15/03.
            get
            {
                if (filtro != null)
                    return filtro;
                var json = Login.GetPreferencia("FiltroAbastecimentosDeCombustiveis", null);
                if (json == null)
                {
                    filtro = new FiltroAbastecimentosDeCombustiveisDTO
                    {
                        Periodo = new BasicPeriodoDTO(DateTime.Today.AddMonths(-1), DateTime.Today)
                    };
                }
                else
                {
                    filtro = JsonConvert.DeserializeObject<FiltroAbastecimentosDeCombustiveisDTO>(json);
                    // A saved filter without a period gets the same one-month default, so Periodo
                    // is never null after this getter.
                    filtro.Periodo = filtro.Periodo ?? new BasicPeriodoDTO(DateTime.Today.AddMonths(-1), DateTime.Today);
                }
                return filtro;
            }
        }
        public string DataInicial
        {
            // DateTime.MinValue means no date and shows as an empty string instead of 01/01/0001.
            get => (Filtro.Periodo.DataInicial != DateTime.MinValue) ? Filtro.Periodo.DataInicial.ToString("dd/MM/yyyy") : string.Empty;
            set
            {
                // Any edit to a date makes the OK button visible, so the user can apply the new
                // period through AplicaFiltros.
                Filtro.Periodo.DataInicial = value.FormatAndParse();
                IsBotaoOkVisivel = true;
            }
        }
        public string DataFinal
        {
            get => (Filtro.Periodo.DataFinal != DateTime.MinValue) ? Filtro.Periodo.DataFinal.ToString("dd/MM/yyyy") : string.Empty;
            set
            {
                Filtro.Periodo.DataFinal = value.FormatAndParse();
                IsBotaoOkVisivel = true;
            }
        }
        /// <summary>
        /// Permissions are read from the login session on each access and checked again inside the
        /// include, change and delete actions, so showing a button alone does not allow the action.
        /// </summary>
        public bool IsInclusaoPermitida => Login.PodeAcessar(991);
        public bool IsAlteracaoPermitida => Login.PodeAcessar(992);
        public bool IsExclusaoPermitida => Login.PodeAcessar(993);
        public bool IsBotaoOkVisivel { get; private set; }
        public int? IdContaDebito
        {
            // Looks up the parameterized debit account on every read, with no caching here. It is
            // null when the parameter has no account, and IncluiAbastecimento then falls back to
            // the user's preference.
            get
            {
                var contaContabil = Cache.ContaContabilCache.ConsultaContaParametrizada("CONTA_CONTABIL_DEBITO_COMBUSTIVEIS");
                return contaContabil?.Id;
            }
        }
        public string TextoParaBusca
        {
            get => textoParaBusca;
            // Setting the text searches the loaded rows right away, without reloading from the
            // server.
            set
            {
                textoParaBusca = value;
                procuraAbastecimentos();
            }
        }
        /// <summary>
        /// Holds the full unfiltered row list and the column filter choices. Rows must be fed to it
        /// again whenever the underlying records change, or later filtering would bring back stale
        /// rows.
        /// </summary>
        private readonly FilterManager<AbastecimentoVM> filterManager = new FilterManager<AbastecimentoVM>();

        /// <summary>
        /// Bound grid rows. Once filled, the last item is a SumarioVM, which is why row actions
        /// compare the index with LastIndex.
        /// </summary>
        public ExtendedBindingList<AbastecimentoVM> Abastecimentos { get; } = new ExtendedBindingList<AbastecimentoVM>();

        /// <summary>
        /// Same sequence as Atualiza: caches are refreshed before the fetch, and the list is loaded
        /// only after the fetch has set the abastecimentos field it reads.
        /// </summary>
        public AbastecimentosDeCombustiveisViewModel(IAbastecimentosDeCombutiveisView view)
        {
            this.view = view;
            atualizaCaches();
            recuperaAbastecimentos();
            carregaAbastecimentos();
        }
        /// <summary>
        /// Refreshing reuses the saved Filtro period without validating it again.
        /// </summary>
        public void Atualiza()
        {
            atualizaCaches();
            recuperaAbastecimentos();
            carregaAbastecimentos();
        }
        public void AplicaFiltros()
        {
            // A validation error stops the flow before the preference is saved or the server is
            // called.
            try
            {
                valida();
                // The filter is saved before fetching, so it is kept even if the fetch then fails.
                Login.SetPreferencia("FiltroAbastecimentosDeCombustiveis", JsonConvert.SerializeObject(Filtro));
                recuperaAbastecimentos();
                carregaAbastecimentos();

                void valida()
                {
                    // Collects every failed rule into one message and throws once, so the user
                    // sees all problems together; a missing start date and a period over 365 days,
                    // for example, appear in the same box.
                    var mensagens = new StringBuilder();
                    if (!Filtro.Periodo.IsDataInicialInformada)
                        mensagens.AppendLine("Data inicial não informada!");
                    if (!Filtro.Periodo.IsDataInicialValida)
                        mensagens.AppendLine("Data inicial inválida!");
                    if (!Filtro.Periodo.IsDataFinalInformada)
                        mensagens.AppendLine("Data final não informada!");
                    if (!Filtro.Periodo.IsDataFinalValida)
                        mensagens.AppendLine("Data final inválida!");
                    if (Filtro.Periodo.IsDataInicialPosteriorADataFinal)
                        mensagens.AppendLine("Data inicial posterior à final!");
                    // 365 days is the longest period accepted.
                    if (filtro.Periodo.NumeroDeDias > 365)
                        mensagens.AppendLine("Período superior a 365 dias!");
                    if (mensagens.Length > 0)
                        throw new Exception(mensagens.ToString());
                }
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
        }
        public void Ordena(string nomeDaPropriedade)
        {
            try
            {
                // The totals row is taken off so it is not sorted in with the records, then
                // appended at the end again; the sort is always descending on the given property.
                view.showWaitCursor();
                var sumario = Abastecimentos[Abastecimentos.LastIndex];
                Abastecimentos.Remove(sumario);
                Abastecimentos.Sort(nomeDaPropriedade, ListSortDirection.Descending);
                Abastecimentos.AddItem(sumario);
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
        public void IncluiAbastecimento()
        {
            try
            {
                // Without permission the call returns quietly, with no message.
                if (!IsInclusaoPermitida)
                    return;
                // The agricultural year is looked up for the current moment; when none is found,
                // IdAnoAgricola becomes 0 and its name null.
                var anoAgricola = Cache.AnoAgricolaCache.Consulta(DateTime.Now);
                // Defaults come from the user's preferences. Missing nullable ids stay null, and
                // ids that default to 0 mean none, so their names stay null.
                var idCentroDeCusto = Login.GetPreferenciaAsInt("ABASTECIMENTO_ID_CENTRO_CUSTO", null);
                var centroDeCusto = idCentroDeCusto == null ? null : CacheLocal.CentrosDeCustosAtivos.FirstOrDefault(c => c.Id == idCentroDeCusto.Value);
                // The parameterized debit account comes before the user's preference; with
                // neither, the id is 0 and no account name is found.
                var idContaDebito = IdContaDebito ?? Login.GetPreferenciaAsInt("ABASTECIMENTO_ID_CONTA_DEBITO", 0);
                var contaContabil = Cache.ContaContabilCache.Contas.FirstOrDefault(c => c.Id == idContaDebito);
                var idFazenda = Login.GetPreferenciaAsInt("ID_FAZENDA", null);
                var fazenda = idFazenda == null ? null : CacheLocal.Fazendas.FirstOrDefault(f => f.Id == idFazenda.Value);
                var idItemDeEstoque = Login.GetPreferenciaAsInt("ABASTECIMENTO_ID_ITEM_DE_ESTOQUE", 0);
                var itemDeEstoque = idItemDeEstoque == 0 ? null :  Cache.ItemDeEstoqueCache.Consulta(idItemDeEstoque);
                var idLocalDeArmazenagem = Login.GetPreferenciaAsInt("ID_LOCAL_DE_ARMAZENAGEM", 0);
                var localDeArmazenagem = idLocalDeArmazenagem == 0 ? null : Cache.LocalDeArmazenagemCache.Consulta(idLocalDeArmazenagem);
                var idOperacao = Login.GetPreferenciaAsInt("ABASTECIMENTO_ID_OPERACAO", null);
                var operacao = idOperacao == null ? null : CacheLocal.OperacoesAgricolas.FirstOrDefault(o => o.Id == idOperacao);
                var dto = new AbastecimentoDeCombustivelDTO
                {
                    DataReferencia = DateTime.Today,
                    IdAnoAgricola = anoAgricola?.Id ?? 0,
                    IdCentroDeCusto = idCentroDeCusto,
                    IdContaDebito = idContaDebito,
                    IdFazenda = idFazenda,
                    IdItemDeEstoque = idItemDeEstoque,
                    IdLocalDeArmazenagem = idLocalDeArmazenagem,
                    IdOperacao = idOperacao,
                    NomeDaContaDebito = contaContabil?.Nome,
                    NomeDaFazenda = fazenda?.Nome,
                    NomeDaOperacao = operacao?.Nome,
                    NomeDoAnoAgricola = anoAgricola?.AnoFormatado,
                    NomeDoCentroDeCusto = centroDeCusto?.Nome,
                    NomeDoItemDeEstoque = itemDeEstoque?.Nome,
                    NomeDoLocalDeArmazenagem = localDeArmazenagem?.Nome
                };
                // The view edits the prefilled DTO; a false result ends the call with nothing
                // changed locally.
                if (!view.EditaAbastecimento(dto, consultando: false))
                    return;
                var abastecimento = new Abastecimento();
                // The new record joins the DTO list and the FilterManager's source, so later
                // filtering keeps it. Its row is inserted at LastIndex, just before the totals
                // row, without applying the column filters again.
                adapta(dto, abastecimento);
                abastecimentos.Abastecimentos.Add(abastecimento);
                filterManager.ReplaceOriginalData(abastecimentos.Abastecimentos.Select(a => new AbastecimentoVM(a)));
                Abastecimentos.InsertNewItem(Abastecimentos.LastIndex, new AbastecimentoVM(abastecimento));
                // ResetBindings refreshes the grid, and the totals row recomputes from the rows it
                // now sees.
                Abastecimentos.ResetBindings();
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
        public void AlteraAbastecimento(int indice)
        {
            try
            {
                // Users who may not change records get the read-only view of the same record
                // instead.
                if (!IsAlteracaoPermitida)
                {
                    ConsultaAbastecimento(indice);
                    return;
                }
                // The totals row has no record behind it, so it is ignored.
                if (indice == Abastecimentos.LastIndex)
                    return;
                // An index outside the list throws ArgumentOutOfRangeException here, which the
                // catch below ignores without showing a message.
                var vm = Abastecimentos[indice];
                view.showWaitCursor();
                // The record is fetched fresh by id rather than taken from the row, which only
                // wraps the list entry.
                var dto = WebserviceClients.Rest.RestClient.Get<AbastecimentoDeCombustivelDTO>("FrotaAPI/AbastecimentosDeCombustiveis/Abastecimento", vm.Id.Value);
                if(dto == null)
                    throw new Exception("Abastecimento não encontrado!");
                if (!view.EditaAbastecimento(dto, consultando: false))
                    return;
                // The edited values are copied into the existing entry in place; the row view
                // model reads through to it, so no new row is needed.
                adapta(dto, vm.Abastecimento);
                Abastecimentos.ResetBindings();
            }
            catch(ArgumentOutOfRangeException)
            {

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
        public void ExcluiAbastecimento(int indice)
        {
            try
            {
                if (!IsExclusaoPermitida)
                    return;
                if (indice == Abastecimentos.LastIndex)
                    return;
                var vm = Abastecimentos[indice];
                // Nothing changes until the user confirms.
                if (!view.Confirma("Confirma exclusão?"))
                    return;
                view.showWaitCursor();
                // The delete is posted first. The grid, the DTO list and the FilterManager source
                // are updated only if the post returns without throwing, and all three change so
                // that a later column filter does not bring the row back.
                WebserviceClients.Rest.RestClient.Post("FrotaAPI/AbastecimentosDeCombustiveis/Exclui", vm.Id.Value);
                Abastecimentos.RemoveAt(indice);
                abastecimentos.Abastecimentos.Remove(vm.Abastecimento);
                filterManager.ReplaceOriginalData(abastecimentos.Abastecimentos.Select(a => new AbastecimentoVM(a)));
                Abastecimentos.ResetBindings();
            }
            catch (ArgumentOutOfRangeException)
            {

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
        public void ConsultaAbastecimento(int indice)
        {
            try
            {
                if (indice == Abastecimentos.LastIndex)
                    return;
                var vm = Abastecimentos[indice];
                view.showWaitCursor();
                var dto = WebserviceClients.Rest.RestClient.Get<AbastecimentoDeCombustivelDTO>("FrotaAPI/AbastecimentosDeCombustiveis/Abastecimento", vm.Id.Value);
                if (dto == null)
                    throw new Exception("Abastecimento não encontrado!");
                // Opened read-only; the view's return value is ignored because nothing is saved.
                view.EditaAbastecimento(dto, consultando: true);
            }
            catch (ArgumentOutOfRangeException)
            {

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
        public void ConsultaLog(int indice)
        {
            try
            {
                if (indice == Abastecimentos.LastIndex)
                    return;
                var vm = Abastecimentos[indice];
                // History is requested under the table name "ABASTECIMENTOS" with the record id
                // and is titled with that id, for example "Abastecimento 42".
                view.ApresentaHistoricoDeTransacoes("ABASTECIMENTOS", vm.Id.Value, $"Abastecimento {vm.Id.Value}");
            }
            catch (ArgumentOutOfRangeException)
            {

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
        public void ConsultaLancamentoContabil(int indice)
        {
            try
            {
                if (indice == Abastecimentos.LastIndex)
                    return;
                var vm = Abastecimentos[indice];
                view.showWaitCursor();
                // The accounting entry comes from a separate service call keyed by the session id
                // and the record id.
                var lancamentoContabil = WebserviceClients.Services.ContabilidadeGerencial.ConsultaLancamentoContabilDeAbastecimentoDeCombustivel(Login.SessionId, vm.Id.Value);
                view.ApresentaLancamentoContabil(lancamentoContabil);
            }
            catch (ArgumentOutOfRangeException)
            {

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
        public void ConsultaHistoricoHorimetro(int indice)
        {
            try
            {
                if (indice == Abastecimentos.LastIndex)
                    return;
                var vm = Abastecimentos[indice];
                view.showWaitCursor();
                // Keyed by the record's IdItemDeImobilizado rather than the record id, so it shows
                // that item's meter history.
                var dto = WebserviceClients.Rest.RestClient.Get<HistoricoDeHorimetroOdometroDTO>("ImobilizadoAPI/HistoricoDeHorimetroOdometro", vm.Abastecimento.IdItemDeImobilizado);
                view.ApresentaHistoricoHorimetro(dto);
            }
            catch (ArgumentOutOfRangeException)
            {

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
        public bool FiltroAtivado(string nomeDaPropriedade)
        {
            // True when the FilterManager has a filter on the given column.
            return filterManager != null && filterManager.IsFiltered(nomeDaPropriedade);
        }
        public void Filtra(string nomeDaPropriedade)
        {
            try
            {
                // The options are cloned so the user edits a copy; cancelling leaves the
                // FilterManager's list untouched.
                var selectableListOriginal = filterManager.GetOptions(nomeDaPropriedade);
                var selectableList = CloneObject<SelectableList>.Clone(selectableListOriginal);
                if (!view.SelecionaOpcoesDeAutoFiltro(selectableList))
                    return;
                // On confirmation the edited copy is written back into the original list object
                // the FilterManager holds, and the filters are applied again.
                CloneObject<SelectableList>.Clone(selectableList, ref selectableListOriginal);
                filterManager.ApplyFilters();
                // Filtered rows replace the grid, and a new totals row is appended that covers
                // only the rows that passed the filters.
                Abastecimentos.Replace(filterManager.FilteredData.ToList());
                Abastecimentos.AddItem(new SumarioVM(Abastecimentos));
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
        private void recuperaAbastecimentos()
        {
            try
            {
                // Fetches the records between the filter's start and end dates and calls
                // Denormaliza on them before use.
                view.showWaitCursor();
                abastecimentos = WebserviceClients.Rest.RestClient.Get<AbastecimentosDeCombustiveisDTO>("FrotaAPI/AbastecimentosDeCombustiveis", Filtro.Periodo.DataInicial, Filtro.Periodo.DataFinal);
                abastecimentos.Denormaliza();
            }
            catch (Exception ex)
            {
                // On failure the previous result is dropped and a new empty DTO takes its place,
                // so the next load does not reuse the earlier period's rows.
                abastecimentos = new AbastecimentosDeCombustiveisDTO();
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }
        private void carregaAbastecimentos()
        {
            try
            {
                // List events are off during the rebuild, so the grid refreshes once at
                // ResetBindings instead of once per added row.
                Abastecimentos.RaiseListChangedEvents = false;
                Abastecimentos.ClearAll();
                // Clears any active text search before the rows are replaced; it is applied again
                // below when search text exists.
                Abastecimentos.Search(null);
                foreach (var abastecimento in abastecimentos.Abastecimentos)
                {
                    Abastecimentos.AddItem(new AbastecimentoVM(abastecimento));
                }
                // The FilterManager gets the rows before the totals row is added, so filters never
                // see or remove it, and the saved column filters are applied to the new data.
                filterManager.ReplaceOriginalData(Abastecimentos.ToList());
                filterManager.ApplyFilters();
                Abastecimentos.Replace(filterManager.FilteredData.ToList());
                // The totals row is appended last, keeping the rule that the final item is the
                // SumarioVM.
                Abastecimentos.AddItem(new SumarioVM(Abastecimentos));
                if (!string.IsNullOrEmpty(TextoParaBusca))
                    procuraAbastecimentos();
                Abastecimentos.RaiseListChangedEvents = true;
                Abastecimentos.ResetBindings();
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
        private void atualizaCaches()
        {
            // Refreshes the shared caches this screen reads names and lookups from, then sets the
            // local lists to null.
            Cache.Atualiza(new List<CacheBase>
            {
                Cache.ParametroDeSistemaCache,
                Cache.AnoAgricolaCache,
                Cache.UnidadeDeMedidaCache,
                Cache.GrupoDeEstoqueCache,
                Cache.ItemDeEstoqueCache,
                Cache.LocalDeArmazenagemCache
            });
            CacheLocal.Fazendas = null;
            CacheLocal.Operadores = null;
            CacheLocal.OperacoesAgricolas = null;
            CacheLocal.CentrosDeCustosAtivos = null;
            CacheLocal.ItensDeImobilizadoQueConsomemCombustivel = null;
        }
        /// <summary>
        /// Copies an edited DTO into a list entry. dto.ItemDeImobilizado is read three times, so it
        /// must be set; otherwise a NullReferenceException reaches the caller's catch.
        /// </summary>
        private void adapta(AbastecimentoDeCombustivelDTO dto, Abastecimento item)
        {
            item.AnoFormatado = dto.NomeDoAnoAgricola;
            item.CodigoDeFrota = dto.ItemDeImobilizado.CodigoDeFrota;
            item.CustoMedio = dto.CustoMedio;
            item.DataReferencia = dto.DataReferencia;
            item.HorimetroOdometro = dto.HorimetroOdometro;
            item.Id = dto.Id;
            item.IdItemDeImobilizado = dto.ItemDeImobilizado.Id;
            item.IdAnoAgricola = dto.IdAnoAgricola;
            item.IdCentroDeCusto = dto.IdCentroDeCusto;
            item.IdItemDeEstoque = dto.IdItemDeEstoque;
            item.IdLocalDeArmazenagem = dto.IdLocalDeArmazenagem;
            item.NomeDaFazenda = dto.NomeDaFazenda;
            item.NomeDaOperacao = dto.NomeDaOperacao;
            item.NomeDoItemDeEstoque = dto.NomeDoItemDeEstoque;
            item.DescricaoDoItemDeImobilizado = dto.ItemDeImobilizado.Descricao;
            item.NomeDoCentroDeCusto = dto.NomeDoCentroDeCusto;
            item.NomeDoLocalDeArmazenagem = dto.NomeDoLocalDeArmazenagem;
            item.NomeDoOperador = dto.NomeDoOperador;
            item.Quantidade = dto.Quantidade;
            item.ValorTotal = dto.ValorTotal;
        }
        /// <summary>
        /// Search runs on the bound list, so it works on top of the column filters; the second
        /// argument is passed as 1.
        /// </summary>
        private void procuraAbastecimentos()
        {
            try
            {
                view.showWaitCursor();
                Abastecimentos.Search(textoParaBusca, 1);
                view.showDefaultCursor();
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally{
                view.showDefaultCursor();
            }
        }
        /// <summary>
        /// Read-only grid row over one list entry. Each property reads through to the wrapped
        /// entry, so changes to it show after a ResetBindings, and the properties are virtual so
        /// the totals row can override them.
        /// </summary>
        public class AbastecimentoVM : VmBase
        { 
            public virtual int? Id => Abastecimento.Id;
            public virtual DateTime? DataReferencia => Abastecimento.DataReferencia;
            public virtual string CodigoDeFrota => Abastecimento.CodigoDeFrota;
            public virtual string Placa => Abastecimento.Placa;
            public virtual string DescricaoDoItemDeImobilizado => Abastecimento.DescricaoDoItemDeImobilizado;
            public virtual decimal? HorimetroOdometro => Abastecimento.HorimetroOdometro;
            public virtual string NomeDaOperacao => Abastecimento.NomeDaOperacao;
            public virtual string NomeDoOperador => Abastecimento.NomeDoOperador;
            public virtual string NomeDaFazenda => Abastecimento.NomeDaFazenda;
            public virtual decimal? Quantidade => Abastecimento.Quantidade;
            public virtual decimal? CustoMedio => Abastecimento.CustoMedio;
            public virtual decimal? ValorTotal => Abastecimento.ValorTotal;
            public virtual string NomeDoLocalDeArmazenagem => Abastecimento.NomeDoLocalDeArmazenagem;
            public virtual string AnoFormatado => Abastecimento.AnoFormatado;
            public virtual string NomeDoItemDeEstoque => Abastecimento.NomeDoItemDeEstoque;
            public virtual string NomeDoCentroDeCusto => Abastecimento.NomeDoCentroDeCusto;
            public AbastecimentosDeCombustiveisDTO.Abastecimento Abastecimento { get; }
            /// <summary>
            /// Leaves Abastecimento null, and the read-through properties would then throw, so rows
            /// built this way must override them, as SumarioVM does.
            /// </summary>
            public AbastecimentoVM(){}
            public AbastecimentoVM(AbastecimentosDeCombustiveisDTO.Abastecimento abastecimento)
            {
                Abastecimento = abastecimento;
            }
        }
        /// <summary>
        /// Totals row: the text and id columns are blank, and the sums are computed on each read
        /// over the live list, so they follow sorting, filtering and edits without being rebuilt.
        /// </summary>
        public class SumarioVM : AbastecimentoVM
        {
            private readonly ExtendedBindingList<AbastecimentoVM> abastecimentosVM;
            /// <summary>
            /// All items but the last, which is this row itself; with 4 items, for example, the
            /// first 3 are summed. This relies on the totals row being the last item.
            /// </summary>
            private IEnumerable<Abastecimento> abastecimentos => abastecimentosVM.Take(abastecimentosVM.Count - 1).Select(a => a.Abastecimento);
            public override int? Id => null;
            public override DateTime? DataReferencia => null;
            public override string CodigoDeFrota => null;
            public override string Placa => null;
            public override string DescricaoDoItemDeImobilizado => null;
            public override decimal? HorimetroOdometro => null;
            public override string NomeDaOperacao => null;
            public override string NomeDoOperador => null;
            public override string NomeDaFazenda => null;
            public override decimal? Quantidade => abastecimentos.Sum(a => a.Quantidade);
            public override decimal? CustoMedio
            {
                get
                {
                    try
                    {
                        // Average cost is total value divided by total quantity, rounded to 2
                        // places; for example, 1000 over 300 gives 3.333… and shows 3.33.
                        return decimal.Round(abastecimentos.Sum(a => a.ValorTotal) / abastecimentos.Sum(a=>a.Quantidade), 2);
                    }
                    catch
                    {
                        // A zero total quantity, as with an empty list, makes the division throw,
                        // and the row then shows 0.
                        return 0;
                    }
                }
            }
            public override decimal? ValorTotal => abastecimentos.Sum(a => a.ValorTotal);
            public override string NomeDoLocalDeArmazenagem => null;
            public override string AnoFormatado => null;
            public override string NomeDoItemDeEstoque => null;
            public override string NomeDoCentroDeCusto => null;
            public SumarioVM(ExtendedBindingList<AbastecimentoVM> abastecimentosVM)
            {
                this.abastecimentosVM = abastecimentosVM;
            }
        }
    }
}
