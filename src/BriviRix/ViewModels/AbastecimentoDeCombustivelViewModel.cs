/*
 * Exposes one fuel-fill record, an AbastecimentoDeCombustivelDTO passed in by the caller, as
 * bindable properties, and writes every edit straight into that DTO. Each id setter clears the
 * matching cached entity, lets the lazy getter in the Propriedades region reload it by the new id,
 * copies the entity's name into the DTO, and then calls notify with the affected property names.
 * The lookup properties build option lists from the caches, filtered to active or fuel-related
 * entries. Salva runs valida, posts the DTO to the REST endpoint, copies back the fields the
 * server computes, and closes the view; any failure, validation included, is shown through the
 * view as a message.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using Constants.VO;
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Domain.entity;
using Facilities;
using Facilities.Caches;
using Facilities.classes;
using GRBase.generico;
using GRBase.viewModel;
using Infra.Type;
using Infra.TypeExtension;
using Presentation.Infra.Lookup;
using WebserviceClients.Rest;

namespace BriviRix.ViewModels
{
    public class AbastecimentoDeCombustivelViewModel : VmBase
    {
        /// <summary>
        /// Supplies the selection dialogs, error messages, cursor changes and closing that the
        /// commands below rely on.
        /// </summary>
        private readonly IView view;

        /// <summary>
        /// The only record state; every mapped property reads from and writes into this object, and
        /// Salva posts it as is.
        /// </summary>
        private readonly AbastecimentoDeCombustivelDTO abastecimento;
        /// <summary>
        /// Lazily loaded entities matching the DTO's ids; each setter nulls its field so the getter
        /// reloads by the new id.
        /// </summary>
        private AnoAgricolaDTO anoAgricola;
        private LocalDeArmazenagemDTO localDeArmazenagem;
        private ItemDeEstoqueDTO itemDeEstoque;
        private OperacaoAgricolaDTO operacao;
        private OperadorDTO operador;
        private Fazenda fazenda;
        private ContaContabilDTO contaDebito;
        private CentroDeCustoDTO centroDeCusto;

        /// <summary>
        /// These three list instances live as long as the view model and are filled on first read,
        /// so bindings keep the same object.
        /// </summary>
        private readonly ExtendedBindingList<LookupItem> locaisDeArmazenagem = new ExtendedBindingList<LookupItem>();
        private readonly ExtendedBindingList<LookupItem> itensDeEstoque = new ExtendedBindingList<LookupItem>();
        private readonly ExtendedBindingList<LookupItem> itensDeImobilizado = new ExtendedBindingList<LookupItem>();

        /// <summary>
        /// Looked up again on every read; yields 0 when the parametrised account is not found.
        /// </summary>
        public int IdContaDeAdiantamento =>
            Facilities.Caches.Cache.ContaContabilCache.ConsultaContaParametrizada("CONTA_CONTABIL_ADIANTAMENTOS_A_FORNECEDORES")?.Id ?? 0;

        public bool IsModoConsulta { get; }

        #region [ Propriedades de interface ]

        /// <summary>
        /// A positive Id means the record already has a server id, either from the caller or from
        /// Salva.
        /// </summary>
        public bool IsIdVisivel => abastecimento.Id > 0;

        public bool IsCentroDeCustoVisivel => this.ContaDebito != null && this.ContaDebito.ExigeCentroDeCustos;

        /// <summary>
        /// True only when the machine's RelacaoDePosse is exactly "Terceiros"; false when no
        /// machine is set.
        /// </summary>
        public bool IsProprietarioVisivel => this.abastecimento.ItemDeImobilizado?.RelacaoDePosse == "Terceiros";

        public bool IsAlteracaoContaDebitoPermitida => Login.PodeAcessar(1317);

        /// <summary>
        /// Read from the system parameter on each access; valida checks the same parameter.
        /// </summary>
        public bool IsOperadorObrigatorio => Cache.ParametroDeSistemaCache.ValorDeParametroAsBool("OPERADOR_OBRIGATORIO_ABASTECIMENTOS");

        #endregion

        #region [ Propriedades mapeadas de AbastecimentoDeCombustivelDTO ]

        public string Id => $"Abastecimento {this.abastecimento.Id}";

        public string DataReferencia
        {
            // DateTime.MinValue stands for an unset date and is shown as an empty string instead
            // of a formatted minimum date.
            get => this.abastecimento.DataReferencia == DateTime.MinValue ? string.Empty : this.abastecimento.DataReferencia.ToString("dd/MM/yyyy");
            set
            {
                // The comparison is on formatted text, so typing the same date as the one shown
                // changes nothing.
                if (String.Equals(this.DataReferencia, value, StringComparison.Ordinal)) return;
                this.abastecimento.DataReferencia = value.FormatAndParse();

                // The agricultural year follows from the date: it is looked up by date and the id
                // is set to 0 when none matches. This assigns the DTO directly, so the
                // IdAnoAgricola setter does not run, no preference is stored and only the name is
                // notified.
                this.anoAgricola = Cache.AnoAgricolaCache.Consulta(this.abastecimento.DataReferencia);
                this.abastecimento.IdAnoAgricola = this.anoAgricola?.Id ?? 0;
                this.abastecimento.NomeDoAnoAgricola = this.anoAgricola?.AnoFormatado;
                this.notify(nameof(this.NomeDoAnoAgricola));

                this.notify(nameof(DataReferencia));
            }
        }

        public int IdAnoAgricola
        {
            get => this.abastecimento.IdAnoAgricola;
            set
            {
                if (this.IdAnoAgricola == value) return;
                // Clearing the cached year first makes the AnoAgricola getter look it up by the
                // new id; otherwise the name would come from the previous year.
                this.anoAgricola = null;
                this.abastecimento.IdAnoAgricola = value;
                this.abastecimento.NomeDoAnoAgricola = this.AnoAgricola?.AnoFormatado;
                // Stores the chosen id under this preference key, as the other setters do with
                // their own keys.
                Login.SetPreferencia("ID_ANO_AGRICOLA", this.abastecimento.IdAnoAgricola);
                this.notify(nameof(this.NomeDoAnoAgricola));

                this.notify(nameof(IdAnoAgricola));
            }
        }

        public string NomeDoAnoAgricola => this.abastecimento.NomeDoAnoAgricola;

        public int IdLocalDeArmazenagem
        {
            get => this.abastecimento.IdLocalDeArmazenagem;
            set
            {
                if (this.IdLocalDeArmazenagem == value) return;
                // Same reset-then-reload order as IdAnoAgricola, so the name shown always matches
                // the new location id.
                this.localDeArmazenagem = null;
                this.abastecimento.IdLocalDeArmazenagem = value;
                this.abastecimento.NomeDoLocalDeArmazenagem = this.LocalDeArmazenagem?.Nome;
                Login.SetPreferencia("ID_LOCAL_DE_ARMAZENAGEM", this.abastecimento.IdLocalDeArmazenagem);
                this.notify(nameof(this.NomeDoLocalDeArmazenagem));

                this.notify(nameof(IdLocalDeArmazenagem));
            }
        }

        public string NomeDoLocalDeArmazenagem => this.abastecimento.NomeDoLocalDeArmazenagem;

        public int IdItemDeEstoque
        {
            get => this.abastecimento.IdItemDeEstoque;
            set
            {
                if (this.IdItemDeEstoque == value) return;
                // Clears the cached item so ItemDeEstoque reloads by the new id before its name is
                // copied.
                this.itemDeEstoque = null;
                this.abastecimento.IdItemDeEstoque = value;
                this.abastecimento.NomeDoItemDeEstoque = this.ItemDeEstoque?.Nome;
                Login.SetPreferencia("ABASTECIMENTO_ID_ITEM_DE_ESTOQUE", this.abastecimento.IdItemDeEstoque);
                this.notify(nameof(this.NomeDoItemDeEstoque));

                this.notify(nameof(IdItemDeEstoque));
            }
        }

        public string NomeDoItemDeEstoque => this.abastecimento.NomeDoItemDeEstoque;

        public decimal Quantidade
        {
            get => this.abastecimento.Quantidade;
            set
            {
                // Only the value changes; no other property depends on the quantity.
                if (decimal.Equals(this.Quantidade, value)) return;
                this.abastecimento.Quantidade = value;

                this.notify(nameof(Quantidade));
            }
        }

        public int? IdItemDeImobilizado
        {
            get => this.abastecimento.ItemDeImobilizado?.Id;
            set
            {
                // Builds a fresh nested DTO from the cache entry on every change. When the cache
                // finds nothing, every copied field is null and Id becomes value ?? 0; for
                // example, setting null stores Id 0, so the getter then returns 0 rather than
                // null.
                if (Nullable.Equals(this.IdItemDeImobilizado, value)) return;
                ItemDeImobilizadoProxy itemDeImobilizado = Cache.ItemDeImobilizadoCache.Consulta(value);
                this.abastecimento.ItemDeImobilizado = new AbastecimentoDeCombustivelDTO.ItemDeImobilizadoDTO()
                {
                    Id = value ?? 0,
                    Descricao = itemDeImobilizado?.Descricao,
                    CodigoDeFrota = itemDeImobilizado?.CodigoDeFrota,
                    UnidadeDeTrabalho = itemDeImobilizado?.UnidadeDeTrabalho,
                    IdProprietario = itemDeImobilizado?.IdProprietario,
                    NomeDoProprietario = itemDeImobilizado?.NomeDoProprietario,
                    RelacaoDePosse = itemDeImobilizado?.RelacaoDePosse,
                };
                this.notify(nameof(this.DescricaoDoItemDeImobilizado));
                // Visibility depends on the new machine's RelacaoDePosse, so it has to be
                // announced along with the id.
                this.notify(nameof(IsProprietarioVisivel));
                this.notify(nameof(IdItemDeImobilizado));
            }
        }

        public string DescricaoDoItemDeImobilizado => this.abastecimento.ItemDeImobilizado?.Descricao;

        public decimal HorimetroOdometro
        {
            get => this.abastecimento.HorimetroOdometro;
            set
            {
                // Same equality guard as Quantidade, which avoids redundant notifications when the
                // value is unchanged.
                if (decimal.Equals(this.HorimetroOdometro, value)) return;
                this.abastecimento.HorimetroOdometro = value;

                this.notify(nameof(HorimetroOdometro));
            }
        }

        public int? IdOperacao
        {
            get => this.abastecimento.IdOperacao;
            set
            {
                if (Nullable.Equals(this.IdOperacao, value)) return;
                this.operacao = null;
                // A lookup selection of 0 is stored as null, meaning no operation; for example, 0
                // gives IdOperacao null and NomeDaOperacao null.
                this.abastecimento.IdOperacao = value == 0 ? null : value;
                this.abastecimento.NomeDaOperacao = this.Operacao?.Nome;
                // The stored preference can be null when the operation is removed.
                Login.SetPreferencia("ABASTECIMENTO_ID_OPERACAO", this.abastecimento.IdOperacao);
                this.notify(nameof(this.NomeDaOperacao));

                this.notify(nameof(IdOperacao));
            }
        }

        public string NomeDaOperacao => this.abastecimento.NomeDaOperacao;

        public int? IdOperador
        {
            get => this.abastecimento.IdOperador;
            set
            {
                if (Nullable.Equals(this.IdOperador, value)) return;
                this.operador = null;
                // Same 0-to-null rule as IdOperacao, but no preference is stored for the operator.
                this.abastecimento.IdOperador = value == 0 ? null : value;
                this.abastecimento.NomeDoOperador = this.Operador?.Nome;
                this.notify(nameof(this.NomeDoOperador));

                this.notify(nameof(IdOperador));
            }
        }

        public string NomeDoOperador => this.abastecimento.NomeDoOperador;

        public int? IdFazenda
        {
            get => this.abastecimento.IdFazenda;
            set
            {
                if (Nullable.Equals(this.IdFazenda, value)) return;
                this.fazenda = null;
                // 0 becomes null, and the cleared fazenda field makes the Fazenda getter search
                // again by the new id.
                this.abastecimento.IdFazenda = value == 0 ? null : value;
                this.abastecimento.NomeDaFazenda = this.Fazenda?.Nome;
                Login.SetPreferencia("ID_FAZENDA", this.abastecimento.IdFazenda);
                this.notify(nameof(this.NomeDaFazenda));

                this.notify(nameof(IdFazenda));
            }
        }

        public string NomeDaFazenda => this.abastecimento.NomeDaFazenda;

        public int IdContaDebito
        {
            get => this.abastecimento.IdContaDebito;
            set
            {
                if (this.IdContaDebito == value) return;
                // The account is reloaded by the new id before its ExigeCentroDeCustos flag is
                // checked below.
                this.contaDebito = null;
                this.abastecimento.IdContaDebito = value;
                this.abastecimento.NomeDaContaDebito = this.ContaDebito?.Nome;
                // When the new account is missing or does not require a cost centre, any cost
                // centre already chosen is dropped from the DTO.
                if (this.ContaDebito == null || !this.ContaDebito.ExigeCentroDeCustos)
                {
                    this.abastecimento.IdCentroDeCusto = null;
                    this.abastecimento.NomeDoCentroDeCusto = null;
                    this.notify(nameof(this.NomeDoCentroDeCusto));
                }
                // The preference is written even when the new id is 0.
                Login.SetPreferencia("ABASTECIMENTO_ID_CONTA_DEBITO", this.abastecimento.IdContaDebito);
                this.notify(nameof(this.NomeDaContaDebito));

                // Cost-centre visibility depends on the account just loaded, so it is announced
                // along with the account change.
                this.notify(nameof(IsCentroDeCustoVisivel));

                this.notify(nameof(IdContaDebito));
            }
        }

        public string NomeDaContaDebito
        {
            get
            {
                // Queried on every read and formatted as "Classificacao - Nome (CodigoReduzido)",
                // independently of the plain name the setter copies into the DTO.
                ContaContabilDTO conta = Facilities.Caches.Cache.ContaContabilCache.ConsultaContaPorId(this.abastecimento.IdContaDebito);
                return conta == null ? null : $"{conta.Classificacao} - {conta.Nome} ({conta.CodigoReduzido})";
            }
        }

        public int? IdCentroDeCusto
        {
            get => this.abastecimento.IdCentroDeCusto;
            set
            {
                if (Nullable.Equals(this.IdCentroDeCusto, value)) return;
                this.centroDeCusto = null;
                // 0 is stored as null, the same convention used for the other optional ids.
                this.abastecimento.IdCentroDeCusto = value == 0 ? null : value;
                this.abastecimento.NomeDoCentroDeCusto = this.CentroDeCusto?.Nome;
                Login.SetPreferencia("ABASTECIMENTO_ID_CENTRO_CUSTO", this.abastecimento.IdCentroDeCusto);
                this.notify(nameof(this.NomeDoCentroDeCusto));

                this.notify(nameof(IdCentroDeCusto));
            }
        }

        public string NomeDoCentroDeCusto => this.abastecimento.NomeDoCentroDeCusto;

        /// <summary>
        /// Null when no machine is set or the machine has no owner name.
        /// </summary>
        public string NomeDoProprietario => this.abastecimento.ItemDeImobilizado?.NomeDoProprietario;

        #endregion

        #region [ Propriedades da lookup ]

        public ExtendedBindingList<LookupItem> AnosAgricolas
        {
            get
            {
                // Builds a new list on every read, so each binding gets its own copy from the
                // active years.
                List<AnoAgricolaDTO> anosAgricolas = Cache.AnoAgricolaCache.AnosAgricolasAtivos;
                List<LookupItem> lookupItems = new LookupItemsFactory().Cria(anosAgricolas);
                return new ExtendedBindingList<LookupItem>(lookupItems);
            }
        }

        public ExtendedBindingList<LookupItem> LocaisDeArmazenagem
        {
            get
            {
                // Once filled, the list is returned as is, so cache changes later in the session
                // are not reflected. If the filter yields nothing, the list stays empty and is
                // rebuilt on each read.
                if (this.locaisDeArmazenagem.Any())
                    return this.locaisDeArmazenagem;

                // Only permitted locations that store fuel are offered, sorted by name.
                var locaisParaExibicao =
                    Cache.LocalDeArmazenagemCache.LocaisPermitidos
                        .Where(l => l.ArmazenaCombustivel)
                        .OrderBy(l => l.Nome);
                var lookupItems = new LookupItemsFactory().Cria(locaisParaExibicao);
                // Replace fills the existing instance rather than creating a new one, which keeps
                // the binding on the same list object.
                this.locaisDeArmazenagem.Replace(lookupItems);

                return this.locaisDeArmazenagem;
            }
        }

        public ExtendedBindingList<LookupItem> ItensDeEstoque
        {
            get
            {
                if (this.itensDeEstoque.Any())
                    return this.itensDeEstoque;

                // Only active stock items of the fuel type are offered, using the same fill-once
                // pattern as the locations.
                var itensParaExibicao =
                    Cache.ItemDeEstoqueCache.ItensAtivos
                        .Where(i => i.Tipo == TipoDeEstoqueVO.Combustivel)
                        .OrderBy(i => i.Nome);
                var lookupItems = new LookupItemsFactory().Cria(itensParaExibicao);
                this.itensDeEstoque.Replace(lookupItems);

                return this.itensDeEstoque;
            }
        }

        public ExtendedBindingList<LookupItem> ItensDeImobilizado
        {
            get
            {
                if (this.itensDeImobilizado.Any())
                    return this.itensDeImobilizado;

                // Only active fixed assets that consume fuel are offered, sorted by description.
                var itensParaExibicao =
                    Cache.ItemDeImobilizadoCache.ItensAtivos
                         .Where(i => i.ConsomeCombustivel)
                         .OrderBy(i => i.Descricao);
                var lookupItems = new LookupItemsFactory().Cria(itensParaExibicao);
                this.itensDeImobilizado.Replace(lookupItems);

                return this.itensDeImobilizado;
            }
        }

        public ExtendedBindingList<LookupItem> Operacoes
        {
            get
            {
                // Unlike the three lists above, this list and the two after it are rebuilt as new
                // instances on every read.
                var operacoes = 
                    CacheLocal.OperacoesAgricolas
                        .Where(o => o.IsAtiva)
                        .OrderBy(o => o.Nome);
                List<LookupItem> lookupItems = new LookupItemsFactory().Cria(operacoes);
                return new ExtendedBindingList<LookupItem>(lookupItems);
            }
        }

        public ExtendedBindingList<LookupItem> Operadores
        {
            get
            {
                var operadores =
                    CacheLocal.Operadores
                        .Where(o => o.IsAtivo)
                        .OrderBy(o => o.Nome);
                var lookupItems = new LookupItemsFactory().Cria(operadores);
                return new ExtendedBindingList<LookupItem>(lookupItems);
            }
        }

        public ExtendedBindingList<LookupItem> Fazendas
        {
            get
            {
                // Ativa is an integer flag here; only a value of exactly 1 counts as active.
                IOrderedEnumerable<Fazenda> fazendas = 
                    CacheLocal.Fazendas
                         .Where(f => f.Ativa == 1)
                         .OrderBy(f => f.Nome);
                List<LookupItem> lookupItems = new LookupItemsFactory().Cria(fazendas);
                return new ExtendedBindingList<LookupItem>(lookupItems);
            }
        }

        #endregion

        #region [ Propriedades ]

        public AnoAgricolaDTO AnoAgricola
        {
            get
            {
                // A null cache result is not remembered, so the lookup is repeated on the next
                // read until something is found.
                if (this.anoAgricola != null) return this.anoAgricola;
                this.anoAgricola = Cache.AnoAgricolaCache.Consulta(this.abastecimento.IdAnoAgricola);
                return this.anoAgricola;
            }
        }

        public LocalDeArmazenagemDTO LocalDeArmazenagem
        {
            get
            {
                if (this.localDeArmazenagem != null) return this.localDeArmazenagem;
                this.localDeArmazenagem = Cache.LocalDeArmazenagemCache.Consulta(this.abastecimento.IdLocalDeArmazenagem);
                return this.localDeArmazenagem;
            }
        }

        public ItemDeEstoqueDTO ItemDeEstoque
        {
            get
            {
                if (this.itemDeEstoque != null) return this.itemDeEstoque;
                this.itemDeEstoque = Cache.ItemDeEstoqueCache.Consulta(this.abastecimento.IdItemDeEstoque);
                return this.itemDeEstoque;
            }
        }

        public OperacaoAgricolaDTO Operacao
        {
            get
            {
                if (this.operacao != null) return this.operacao;
                // Searches the local cache by id; a null IdOperacao matches no entry, so the
                // result is null.
                this.operacao = 
                    CacheLocal.OperacoesAgricolas
                        .FirstOrDefault(o => o.Id == this.abastecimento.IdOperacao);
                return this.operacao;
            }
        }

        public OperadorDTO Operador
        {
            get
            {
                if (this.operador != null) return this.operador;
                this.operador = 
                    CacheLocal.Operadores
                        .FirstOrDefault(o => o.Id == this.abastecimento.IdOperador);
                return this.operador;
            }
        }

        public Fazenda Fazenda
        {
            get
            {
                if (this.fazenda != null) return this.fazenda;
                this.fazenda = 
                    CacheLocal.Fazendas
                        .FirstOrDefault(f => f.Id == this.abastecimento.IdFazenda);
                return this.fazenda;
            }
        }

        public ContaContabilDTO ContaDebito
        {
            get
            {
                if (this.contaDebito != null) return this.contaDebito;
                // An id of 0 means no account, so the lookup is skipped and null is returned
                // without being cached.
                if (this.abastecimento.IdContaDebito == 0)
                    return null;
                this.contaDebito = Facilities.Caches.Cache.ContaContabilCache.ConsultaContaPorId(this.abastecimento.IdContaDebito);
                return this.contaDebito;
            }
        }

        public CentroDeCustoDTO CentroDeCusto
        {
            get
            {
                if (this.centroDeCusto != null) return this.centroDeCusto;
                // No cost centre id means none to look up; otherwise only active cost centres are
                // searched, so an inactive one resolves to null.
                if (!this.abastecimento.IdCentroDeCusto.HasValue)
                    return null;
                this.centroDeCusto = 
                    CacheLocal.CentrosDeCustosAtivos
                        .FirstOrDefault(c => c.Id == this.abastecimento.IdCentroDeCusto.Value);
                return this.centroDeCusto;
            }
        }

        #endregion

        /// <summary>
        /// Only stores its arguments; no lookups run until a property is read.
        /// </summary>
        public AbastecimentoDeCombustivelViewModel(IView view, AbastecimentoDeCombustivelDTO abastecimento, bool isModoConsulta)
        {
            this.view = view;
            this.abastecimento = abastecimento;
            this.IsModoConsulta = isModoConsulta;
        }

        public void DesvinculaOperacao()
        {
            // Goes through the setter, so the name is cleared, the preference is updated and the
            // change is notified.
            this.IdOperacao = null;
        }

        public void DesvinculaOperador()
        {
            this.IdOperador = null;
        }

        public void DesvinculaFazenda()
        {
            this.IdFazenda = null;
        }

        /// <summary>
        /// Opens the account picker through the view; any exception is shown as a message instead
        /// of being thrown to the caller.
        /// </summary>
        public void SelecionaContaDebito()
        {
            try
            {
                ContaContabilDTO contaContabil = this.view.SelecionaContaContabil(false);
                // A null result means nothing was chosen, and the current account is kept.
                if (contaContabil == null) return;
                // Assigning through the property also clears an unneeded cost centre and refreshes
                // the visibility flags.
                this.IdContaDebito = contaContabil.Id;
            }
            catch (Exception exception)
            {
                this.view.showMessage(exception);
            }
            finally
            {
                // Runs on every exit path, including the early return and errors, so the cursor is
                // always reset.
                this.view.showDefaultCursor();
            }
        }

        public void SelecionaCentroDeCusto()
        {
            try
            {
                CentroDeCustoDTO centroDeCustos = this.view.SelecionaCentroDeCusto();
                // A null result keeps the current cost centre, the same as SelecionaContaDebito.
                if (centroDeCustos == null) return;
                this.IdCentroDeCusto = centroDeCustos.Id;
            }
            catch (Exception exception)
            {
                this.view.showMessage(exception);
            }
            finally
            {
                this.view.showDefaultCursor();
            }
        }

        public void Salva()
        {
            try
            {
                // Runs before the wait cursor is shown; a validation failure throws straight into
                // the catch below without any server call.
                this.valida();

                this.view.showWaitCursor();
                // Sends the whole DTO; only the four fields below are copied back, and every other
                // local value is kept.
                var response = RestClient.Post<AbastecimentoDeCombustivelDTO>("FrotaAPI/AbastecimentosDeCombustiveis/Salva", this.abastecimento);
                this.abastecimento.Id = response.Id;
                // Keeps the server's TimeStamp and computed costs so the caller's object reflects
                // the saved record.
                this.abastecimento.TimeStamp = response.TimeStamp;
                this.abastecimento.CustoMedio = response.CustoMedio;
                this.abastecimento.ValorTotal = response.ValorTotal;

                // Reached only after a successful post; on error the view stays open and shows the
                // message.
                this.view.Fecha(true);
            }
            catch (Exception exception)
            {
                this.view.showMessage(exception);
            }
            finally
            {
                this.view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Collects every problem instead of stopping at the first one, then throws a single
        /// Exception whose message lists them line by line; Salva shows it.
        /// </summary>
        private void valida()
        {
            var mensagens = new StringBuilder();

            if (this.abastecimento.IdAnoAgricola == 0)
                mensagens.AppendLine("Ano não informado!");
            // Rejects dates below the SQL Server datetime minimum, which includes an unset
            // DateTime.MinValue.
            if (this.abastecimento.DataReferencia < (DateTime)SqlDateTime.MinValue)
                mensagens.AppendLine("Data incorreta!");
            // Compared with today's date at midnight, so any date after today fails.
            if (this.abastecimento.DataReferencia > DateTime.Today)
                mensagens.AppendLine("A data não pode estar no futuro!");
            if (this.abastecimento.IdLocalDeArmazenagem == 0)
                mensagens.AppendLine("Local de armazenagem não informado!");
            if (this.abastecimento.IdItemDeEstoque == 0)
                mensagens.AppendLine("Combustível não informado!");
            if (this.abastecimento.Quantidade <= 0)
                mensagens.AppendLine("Quantidade não informada!");
            // Catches both a missing machine and a placeholder with Id 0, such as the one the
            // IdItemDeImobilizado setter builds for null.
            if (this.abastecimento.ItemDeImobilizado?.Id == null || this.abastecimento.ItemDeImobilizado?.Id == 0)
                mensagens.AppendLine("Veículo/máquina não informado!");

            // Read fresh on each validation rather than through the cached properties above.
            var isHorimetroObrigatorio = Cache.ParametroDeSistemaCache.Consulta("HORIMETRO_OBRIGATORIO_ABASTECIMENTOS")
                            .ValorAsBool;

            // The reading is only checked for machines measured in "Hora" or "Km"; other units
            // skip it.
            var isUnidadeTrabalhoHorimetro = this.abastecimento.ItemDeImobilizado?.UnidadeDeTrabalho == "Hora" ||
                                             this.abastecimento.ItemDeImobilizado?.UnidadeDeTrabalho == "Km";

            // Below 0.1 counts as missing; for example, a reading of 0.05 on a "Km" vehicle fails
            // when the parameter is on.
            if (isUnidadeTrabalhoHorimetro && isHorimetroObrigatorio && this.abastecimento.HorimetroOdometro < 0.1M)
                mensagens.AppendLine("Leitura do horímetro/odômetro não informada!");

            if (this.abastecimento.IdContaDebito == 0)
                mensagens.AppendLine("Conta de débito não informada!");
            // Uses the lazy ContaDebito getter, so the account is loaded here if nothing has read
            // it yet.
            if (this.ContaDebito != null && this.ContaDebito.ExigeCentroDeCustos && this.abastecimento.IdCentroDeCusto == null)
                mensagens.AppendLine("Centro de custos não informado!");
            // A debit to the advance account needs a machine owner. When the parameter is missing,
            // IdContaDeAdiantamento is 0 and this only matches a debit account of 0, which the
            // earlier check already reports.
            if (this.abastecimento.IdContaDebito == this.IdContaDeAdiantamento && this.abastecimento.ItemDeImobilizado?.IdProprietario == null)
                mensagens.AppendLine("Adiantamento sem designação do proprietário da máquina/veículo!");

            // Both rules depend on system parameters read at validation time, so the same record
            // can pass or fail depending on the current settings.
            if (Cache.ParametroDeSistemaCache.ValorDeParametroAsBool("OPERACAO_OBRIGATORIA_NO_ABASTECIMENTO") && this.abastecimento.IdOperacao == null)
                mensagens.AppendLine("Operação agrícola não informada!");
            if (Cache.ParametroDeSistemaCache.ValorDeParametroAsBool("OPERADOR_OBRIGATORIO_ABASTECIMENTOS") && this.abastecimento.IdOperador == null)
                mensagens.AppendLine("Operador não informado!");
            
            // An empty builder means every rule passed and Salva goes on to post.
            if (mensagens.Length > 0)
                throw new Exception(mensagens.ToString());
        }
    }
}
