/*
 * Backs the form that edits one maintenance rule. Every bound property reads or writes straight
 * through to the RegraDeManutencaoDTO given to the constructor and calls notify so the view
 * refreshes. Choosing an asset or a maintenance type by Id loads the full record lazily, from the
 * asset cache or from the list fetched from the Frota service, and copies its descriptive fields
 * into the DTO. TipoDeCiclo decides which first-occurrence field is visible, the Unidade label and
 * which checks valida applies. Salva validates, sends the DTO to the service, writes back the
 * returned Id and TimeStamp and closes the view with true.
 */
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Facilities.Caches;
using Facilities.classes;
using GRBase.generico;
using GRBase.viewModel;
using Infra.Type;
using Infra.TypeExtension;
using Presentation.Infra.Lookup;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WebserviceClients.Services;

namespace BriviRix.ViewModels
{
    public class RegraDeManutencaoViewModel : VmBase
    {
        private readonly IView view;
        /// <summary>
        /// The DTO is edited in place, so the caller's object reflects every change even when
        /// saving is abandoned.
        /// </summary>
        private readonly RegraDeManutencaoDTO regraDeManutencao;

        /// <summary>
        /// The lookup lists are filled on first read and reused after that. itemDeImobilizado and
        /// tipoDeManutencao cache the record for the current Id and are set to null whenever that
        /// Id changes.
        /// </summary>
        private readonly ExtendedBindingList<LookupItem> itensDeImobilizado = new ExtendedBindingList<LookupItem>();
        private ItemDeImobilizadoProxy itemDeImobilizado;
        private readonly ExtendedBindingList<LookupItem> tiposDeManutencao = new ExtendedBindingList<LookupItem>();
        private TipoDeManutencaoDTO tipoDeManutencao;

        private bool isModoConsulta;
        public bool IsModoConsulta
        {
            get { return isModoConsulta; }
            set
            {
                if (isModoConsulta == value)
                {
                    return;
                }

                isModoConsulta = value;

                notify(nameof(IsModoConsulta));
            }
        }

        /// <summary>
        /// Exactly one of the three visibility flags is true when TipoDeCiclo is "Horas", "Km" or
        /// "Dias". Any other value, including null, hides all three and also skips the matching
        /// checks in valida.
        /// </summary>
        public bool IsHorasPrimeiraOcorrenciaVisivel
        {
            get
            {
                return regraDeManutencao.TipoDeCiclo == "Horas";
            }
        }

        public bool IsKmPrimeiraOcorrenciaVisivel
        {
            get
            {
                return regraDeManutencao.TipoDeCiclo == "Km";
            }
        }

        public bool IsDataPrimeiraOcorrenciaVisivel
        {
            get
            {
                return regraDeManutencao.TipoDeCiclo == "Dias";
            }
        }

        public bool IsAtiva
        {
            get { return regraDeManutencao.IsAtiva; }
            set
            {
                if (IsAtiva == value)
                {
                    return;
                }

                regraDeManutencao.IsAtiva = value;

                notify(nameof(IsAtiva));
            }
        }

        public int IdItemDeImobilizado
        {
            get { return regraDeManutencao.IdItemDeImobilizado; }
            set
            {
                if (IdItemDeImobilizado == value)
                {
                    return;
                }

                // Dropping the cached record makes the ItemDeImobilizado read on the next lines
                // look up the new Id in the cache.
                itemDeImobilizado = null;

                regraDeManutencao.IdItemDeImobilizado = value;
                // Reading the ItemDeImobilizado property here fills the field, which is why the
                // later lines can use itemDeImobilizado directly; moving them above this line
                // would copy nulls. If the cache returns null, all these fields become null and
                // the category Id becomes 0.
                regraDeManutencao.CodigoDeFrota = ItemDeImobilizado?.CodigoDeFrota;
                regraDeManutencao.DescricaoDoItemDeImobilizado = ItemDeImobilizado?.Descricao;
                regraDeManutencao.Placa = ItemDeImobilizado?.Placa;
                regraDeManutencao.IdCategoriaDeImobilizado = ItemDeImobilizado?.IdCategoria ?? 0;
                regraDeManutencao.NomeDaCategoriaDeImobilizado = itemDeImobilizado?.NomeDaCategoria;
                regraDeManutencao.IdUnidadeDeNegocio = itemDeImobilizado?.IdUnidadeDeNegocio;
                regraDeManutencao.NomeDaUnidadeDeNegocio = itemDeImobilizado?.NomeDaUnidadeDeNegocio;
                regraDeManutencao.UltimaLeituraDeHorimetroOdometro = itemDeImobilizado?.HorimetroOdometroAtual;

                // Only the derived properties shown on the form are announced, since the copied
                // fields have no properties of their own in this class.
                notify(nameof(DescricaoDoItemDeImobilizado));
                notify(nameof(UltimaLeituraDeHorimetroOdometro));

                notify(nameof(IdItemDeImobilizado));
            }
        }

        public string DescricaoDoItemDeImobilizado
        {
            get
            {
                // Id 0 gives null, so the field shows blank. Otherwise, with Id 42, CodigoDeFrota
                // "F7", description "Trator" and Placa "XYZ", the label is "0042 - (F7) Trator
                // PLACA XYZ"; the code part and the plate part are left out when empty.
                if (regraDeManutencao.IdItemDeImobilizado == 0)
                {
                    return null;
                }

                var descricao = $"{regraDeManutencao.IdItemDeImobilizado:#0000} - ";

                if (!string.IsNullOrEmpty(regraDeManutencao.CodigoDeFrota))
                {
                    descricao += $"({regraDeManutencao.CodigoDeFrota}) ";
                }

                descricao += regraDeManutencao.DescricaoDoItemDeImobilizado;

                if (!string.IsNullOrEmpty(regraDeManutencao.Placa))
                {
                    descricao += $" PLACA {regraDeManutencao.Placa}";
                }

                return descricao;
            }
        }

        public decimal? UltimaLeituraDeHorimetroOdometro
        {
            get
            {
                return regraDeManutencao.UltimaLeituraDeHorimetroOdometro;
            }
        }

        public int IdTipoDeManutencao
        {
            get { return regraDeManutencao.IdTipoDeManutencao; }
            set
            {
                if (IdTipoDeManutencao == value)
                {
                    return;
                }

                // Clearing the cached type makes TipoDeManutencao look up the new Id in
                // TiposDeManutencao, which may call the service if that list is still empty. Only
                // active types are listed, so an inactive or unknown Id leaves the description
                // null.
                tipoDeManutencao = null;

                regraDeManutencao.IdTipoDeManutencao = value;
                regraDeManutencao.DescricaoDoTipoDeManutencao = TipoDeManutencao?.Descricao;

                notify(nameof(DescricaoDoTipoDeManutencao));
                notify(nameof(IdTipoDeManutencao));
            }
        }

        public string DescricaoDoTipoDeManutencao
        {
            get
            {
                if (regraDeManutencao.IdTipoDeManutencao != 0)
                {
                    // For Id 5 and description "Troca" this gives "05 - Troca"; Ids above 99 print
                    // in full.
                    return $"{regraDeManutencao.IdTipoDeManutencao:#00} - {regraDeManutencao.DescricaoDoTipoDeManutencao}";
                }
                else
                {
                    return null;
                }
            }
        }

        public string TipoDeCiclo
        {
            get { return regraDeManutencao.TipoDeCiclo; }
            set
            {
                if (string.Equals(TipoDeCiclo, value, StringComparison.Ordinal))
                {
                    return;
                }

                regraDeManutencao.TipoDeCiclo = value;

                // These properties are computed from TipoDeCiclo and have no setters, so they must
                // be announced here or the form keeps showing the old fields and unit.
                notify(nameof(IsHorasPrimeiraOcorrenciaVisivel));
                notify(nameof(IsKmPrimeiraOcorrenciaVisivel));
                notify(nameof(IsDataPrimeiraOcorrenciaVisivel));
                notify(nameof(Unidade));
                notify(nameof(TipoDeCiclo));
            }
        }

        public int Ciclo
        {
            get { return regraDeManutencao.Ciclo; }
            set
            {
                if (Ciclo == value)
                {
                    return;
                }

                regraDeManutencao.Ciclo = value;

                notify(nameof(Ciclo));
            }
        }

        public decimal HorasPrimeiraOcorrencia
        {
            get { return regraDeManutencao.HorasPrimeiraOcorrencia ?? 0; }
            set
            {
                // Zero is stored as null, so entering 0 counts as not informed and makes valida
                // report a missing hour reading when the cycle is "Horas". The getter turns null
                // back into 0.
                regraDeManutencao.HorasPrimeiraOcorrencia = value == 0 ? (decimal?)null : value;

                notify(nameof(HorasPrimeiraOcorrencia));
            }
        }

        public decimal? KmPrimeiraOcorrencia
        {
            get { return regraDeManutencao.KmPrimeiraOcorrencia ?? 0; }
            set
            {
                // The getter reports null as 0, so setting null over null still passes this check
                // and writes null again. Setting 0 stores null, the same as for hours.
                if (KmPrimeiraOcorrencia == value)
                {
                    return;
                }

                regraDeManutencao.KmPrimeiraOcorrencia = value == 0 ? (decimal?)null : value;

                notify(nameof(KmPrimeiraOcorrencia));
            }
        }

        public string DataPrimeiraOcorrencia
        {
            get
            {
                if (regraDeManutencao.DataPrimeiraOcorrencia.HasValue)
                {
                    // A stored date is shown with the pattern dd/MM/yyyy; no date shows as an
                    // empty string.
                    return regraDeManutencao.DataPrimeiraOcorrencia.Value.ToString("dd/MM/yyyy");
                }

                return string.Empty;
            }
            set
            {
                // The getter never returns null, so a null value does not match here and falls
                // through to store null. A non-empty string is turned into a date by
                // MyDate.FormatAndParse.
                if (DataPrimeiraOcorrencia.Equals(value, StringComparison.Ordinal))
                {
                    return;
                }

                regraDeManutencao.DataPrimeiraOcorrencia = string.IsNullOrEmpty(value) ? (DateTime?)null : MyDate.FormatAndParse(value);

                notify(nameof(DataPrimeiraOcorrencia));
            }
        }

        public string Unidade
        {
            get
            {
                // "Horas" and "Km" return the cycle type itself as the unit label; "Dias" and any
                // other value give null.
                switch (regraDeManutencao.TipoDeCiclo)
                {
                    case "Horas":
                        return regraDeManutencao.TipoDeCiclo;

                    case "Km":
                        return regraDeManutencao.TipoDeCiclo;

                    case "Dias":
                        return null;

                    default:
                        return null;
                }
            }
        }

        public string Observacoes
        {
            get { return regraDeManutencao.Observacoes; }
            set
            {
                if (string.Equals(Observacoes, value, StringComparison.Ordinal))
                {
                    return;
                }

                regraDeManutencao.Observacoes = value;

                notify(nameof(Observacoes));
            }
        }

        public ExtendedBindingList<LookupItem> ItensDeImobilizado
        {
            get
            {
                // The asset lookup is built from the cache's active items and kept afterwards. An
                // empty result leaves the list empty, so the next read builds it again.
                if (itensDeImobilizado.Any())
                {
                    return itensDeImobilizado;
                }

                var lista = new LookupItemsFactory()
                    .Cria(Cache.ItemDeImobilizadoCache.ItensAtivos);

                itensDeImobilizado.Replace(lista);

                return itensDeImobilizado;
            }
        }

        public ExtendedBindingList<LookupItem> TiposDeManutencao
        {
            get
            {
                try
                {
                    if (tiposDeManutencao.Any())
                    {
                        return tiposDeManutencao;
                    }

                    view.showWaitCursor();

                    // Types are fetched from the Frota service, filtered to active ones and sorted
                    // by description. An empty result leaves the list empty, so the next read
                    // calls the service again.
                    var tipos = Frota.ListaTiposDeManutencoes(Login.SessionId)
                        .Where(t => t.IsAtivo)
                        .OrderBy(t => t.Descricao);

                    var lista = new LookupItemsFactory().Cria(tipos);

                    tiposDeManutencao.Replace(lista);

                    return tiposDeManutencao;
                }
                catch (Exception ex)
                {
                    // On failure the error is shown and a new empty list is returned. The bound
                    // field stays empty, so a later read tries again; the finally block restores
                    // the cursor on every path, including the cached one.
                    view.showMessage(ex);

                    return new ExtendedBindingList<LookupItem>();
                }
                finally
                {
                    view.showDefaultCursor();
                }
            }
        }

        public List<string> TiposDeCiclos
        {
            get { return Constants.Constants.TiposDeCiclosDeManutencao.Valores; }
        }

        public ItemDeImobilizadoProxy ItemDeImobilizado
        {
            get
            {
                if (itemDeImobilizado != null)
                {
                    return itemDeImobilizado;
                }

                itemDeImobilizado = Cache.ItemDeImobilizadoCache.Consulta(regraDeManutencao.IdItemDeImobilizado);

                return itemDeImobilizado;
            }
        }

        public TipoDeManutencaoDTO TipoDeManutencao
        {
            get
            {
                if (tipoDeManutencao != null)
                {
                    return tipoDeManutencao;
                }

                // Finds the type by matching Id among the lookup items and casting their Data.
                // Reading TiposDeManutencao may call the service. Id 0 or an inactive type gives
                // null, and a null result is not cached, so each read searches again.
                tipoDeManutencao = (TipoDeManutencaoDTO)TiposDeManutencao
                    .FirstOrDefault(t => t.Id == regraDeManutencao.IdTipoDeManutencao)
                    ?.Data;

                return tipoDeManutencao;
            }
        }

        public RegraDeManutencaoViewModel(IView view, RegraDeManutencaoDTO regraDeManutencao, bool isModoConsulta)
        {
            this.view = view;
            this.regraDeManutencao = regraDeManutencao;

            // Set through the property so that the view is notified when the form opens read-only.
            IsModoConsulta = isModoConsulta;
        }

        public void Salva()
        {
            try
            {
                view.showWaitCursor();

                // valida throws a single exception carrying every message. The catch shows it, and
                // the view stays open with no service call made.
                valida();

                var identificador = Frota.SalvaRegraDeManutencao(Login.SessionId, regraDeManutencao);

                // The identity returned by the service is written back into the DTO, so the caller
                // sees the new Id and TimeStamp once the view closes with true.
                regraDeManutencao.Id = identificador.Id;
                regraDeManutencao.TimeStamp = identificador.TimeStamp;

                view.Fecha(true);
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

        private void valida()
        {
            // Collects every missing field into one multi-line message instead of stopping at the
            // first one, then throws a plain Exception for Salva to show.
            var erros = new StringBuilder();

            if (regraDeManutencao.IdItemDeImobilizado == 0)
            {
                erros.AppendLine("Bem não informado!");
            }

            if (regraDeManutencao.IdTipoDeManutencao == 0)
            {
                erros.AppendLine("Tipo de manutenção não informado!");
            }

            // A Ciclo of 0 means no frequency was entered; negative values pass this check.
            if (regraDeManutencao.Ciclo == 0)
            {
                erros.AppendLine("Frequência não informada!");
            }

            // Only the first-occurrence value matching TipoDeCiclo is required; the other two may
            // stay null.
            if (IsHorasPrimeiraOcorrenciaVisivel && !regraDeManutencao.HorasPrimeiraOcorrencia.HasValue)
            {
                erros.AppendLine("Horímetro da primeira manutenção não informado!");
            }

            if (IsKmPrimeiraOcorrenciaVisivel && !regraDeManutencao.KmPrimeiraOcorrencia.HasValue)
            {
                erros.AppendLine("Kilometragem da primeira manutenção não informada!");
            }

            if (IsDataPrimeiraOcorrenciaVisivel && !regraDeManutencao.DataPrimeiraOcorrencia.HasValue)
            {
                erros.AppendLine("Data da primeira manutenção não informada!");
            }

            if (erros.Length > 0)
            {
                throw new Exception(erros.ToString());
            }
        }
    }
}
