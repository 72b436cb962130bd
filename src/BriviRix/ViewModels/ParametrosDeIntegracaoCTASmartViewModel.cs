/*
 * Edits integration parameters held in a DTO supplied by the caller, and every setter writes
 * straight into that object. Account and cost-center choices come from pickers on the view, and
 * picking an account that does not demand a cost center clears the cost center. Fields are
 * validated one by one as they change and all together in Salva, which posts the DTO only when no
 * errors remain. Every rule is skipped while the integration is inactive.
 */
using System;
using Facilities.classes;
using DataTransfer.DTO;
using GRBase;
using GRBase.Interfaces;
using BriviRix.Interfaces;
using WebserviceClients.Rest;
using GRBase.viewModel;

namespace BriviRix.ViewModels
{
    public class ParametrosDeIntegracaoCTASmartViewModel : VmBase
    {
        private readonly IParametrosDeIntegracaoCTASmartView view;
        private readonly ParametrosDeIntegracaoCTASmartDTO parametros;
        private readonly IViewServices viewServices = new ViewServices();

        public ParametrosDeIntegracaoCTASmartViewModel(IParametrosDeIntegracaoCTASmartView view,
            ParametrosDeIntegracaoCTASmartDTO parametros)
        {
            this.view = view;
            this.parametros = parametros;
        }

        /// <summary>
        /// Read on each access from Login.PodeAcessar with the code shown; the same flag decides
        /// whether save and cancel or only close are offered.
        /// </summary>
        public bool IsAlteracaoDeParametrosHabilitada => Login.PodeAcessar(1320);
        public bool IsBotoesSalvarCancelarVisiveis => IsAlteracaoDeParametrosHabilitada;
        public bool IsBotaoFecharVisivel => !IsBotoesSalvarCancelarVisiveis;
        /// <summary>
        /// True only when an account is set and it demands a cost center, which is the same
        /// condition validaCentroDeCustosConsumo uses.
        /// </summary>
        public bool IsExigeCentroDeCustos => parametros.ContaContabilConsumo != null && parametros.ContaContabilConsumo.IsExigeCentroDeCustos;

        public bool IsIntegracaoAtiva
        {
            get => parametros.IsIntegracaoAtiva;

            set
            {
                // Switching the flag does not revalidate the other fields, so their errors are
                // recomputed only by later edits or by Salva.
                if(IsIntegracaoAtiva == value)
                    return;

                parametros.IsIntegracaoAtiva = value;
                notify("IsIntegracaoAtiva");
            }
        }

        public string EnderecoDoServidor
        {
            get => parametros.EnderecoDoServidor;

            set
            {
                if(string.Equals(EnderecoDoServidor, value, StringComparison.Ordinal))
                    return;

                parametros.EnderecoDoServidor = value;
                // Validation runs before the notification, so the error state is already current
                // when the view rereads the value.
                validaEnderecoDoServidor();
                notify(nameof(EnderecoDoServidor));
            }
        }

        public string Token
        {
            get => parametros.Token;

            set
            {
                if(string.Equals(Token, value, StringComparison.Ordinal))
                    return;

                parametros.Token = value;
                validaToken();
                notify(nameof(Token));
            }
        }

        public string DescricaoDaContaContabilConsumo
        {
            get
            {
                if(parametros.ContaContabilConsumo == null)
                    return null;

                var c = parametros.ContaContabilConsumo;
                // Example: classification 1.1.01, name Diesel and reduced code 42 give "1.1.01 -
                // Diesel (42)"; the 0 format prints a numeric code with no decimals.
                return string.Format("{0} - {1} ({2:0})", c.Classificacao, c.Nome, c.CodigoReduzido);
            }
        }

        public string DescricaoDoCentroDeCustosConsumo
        {
            get
            {
                if(parametros.CentroDeCustosConsumo == null)
                    return null;

                var c = parametros.CentroDeCustosConsumo;
                return $"{c.Id} - {c.Nome}";
            }
        }

        public void SelecionaContaContabilConsumo()
        {
            try
            {
                // A null result clears the account; otherwise an existing account object is reused
                // and overwritten field by field.
                var conta = view.SelecionaContaContabil(false);
                
                if(conta == null)
                {
                    parametros.ContaContabilConsumo = null;
                }
                else
                {
                    parametros.ContaContabilConsumo = parametros.ContaContabilConsumo ?? new ParametrosDeIntegracaoCTASmartDTO.ContaContabilDTO();
                    parametros.ContaContabilConsumo.Id = conta.Id;
                    parametros.ContaContabilConsumo.Classificacao = conta.Classificacao;
                    parametros.ContaContabilConsumo.CodigoReduzido = conta.CodigoReduzido;
                    parametros.ContaContabilConsumo.Nome = conta.Nome;
                    parametros.ContaContabilConsumo.IsExigeCentroDeCustos = conta.ExigeCentroDeCustos;
                }

                // A cost center is kept only when the chosen account demands one, and notifying
                // all three properties keeps both descriptions and the cost-center flag in step.
                if(parametros.ContaContabilConsumo == null || !parametros.ContaContabilConsumo.IsExigeCentroDeCustos)
                    parametros.CentroDeCustosConsumo = null;

                notify(nameof(DescricaoDaContaContabilConsumo));
                notify(nameof(DescricaoDoCentroDeCustosConsumo));
                notify(nameof(IsExigeCentroDeCustos));
            }
            catch(Exception ex)
            {
                viewServices.ShowError(ex);
            }
        }

        public void SelecionaCentroDeCustosConsumo()
        {
            try
            {
                var centroDeCustos = view.SelecionaCentroDeCustos();

                if(centroDeCustos == null)
                {
                    parametros.CentroDeCustosConsumo = null;
                }
                else
                {
                    parametros.CentroDeCustosConsumo = parametros.CentroDeCustosConsumo ?? new ParametrosDeIntegracaoCTASmartDTO.CentroDeCustoDTO();
                    parametros.CentroDeCustosConsumo.Id = centroDeCustos.Id;
                    parametros.CentroDeCustosConsumo.Nome = centroDeCustos.Nome;
                }

                notify(nameof(DescricaoDoCentroDeCustosConsumo));
            }
            catch(Exception ex)
            {
                viewServices.ShowError(ex);
            }
        }

        /// <summary>
        /// Returns true only after validation passes and the post completes. A validation failure
        /// returns false with the messages left on the fields, while an exception is shown and also
        /// returns false.
        /// </summary>
        public bool Salva()
        {
            try
            {
                validaFormulario();

                if(HasErrors)
                    return false;

                // The wait cursor is shown only once validation passes, and finally restores it on
                // every path.
                viewServices.ShowWaitCursor();
                RestClient.Post("FrotaAPI/IntegracaoCTASmart/SalvaParametros", parametros);
                return true;
            }
            catch(Exception ex)
            {
                viewServices.ShowError(ex);
                return false;
            }
            finally
            {
                viewServices.ShowDefaultCursor();
            }
        }

        private void validaFormulario()
        {
            // Every stored error is wiped before each validator adds its own again, so the result
            // depends only on the current DTO values.
            errors.Clear();
            validaEnderecoDoServidor();
            validaToken();
            validaContaContabilConsumo();
            validaCentroDeCustosConsumo();
        }

        private void validaEnderecoDoServidor()
        {
            RemoveErrors("EnderecoDoServidor");

            // With the integration inactive, the field's error is removed and nothing is required,
            // so an inactive setup passes validation.
            if(!parametros.IsIntegracaoAtiva)
                return;

            if(string.IsNullOrWhiteSpace(parametros.EnderecoDoServidor))
            {
                AddError("EnderecoDoServidor", "Informação obrigatória");
                RaiseErrorsChanged("EnderecoDoServidor");
            }
        }

        private void validaToken()
        {
            RemoveErrors("Token");

            if(!parametros.IsIntegracaoAtiva)
                return;

            if(string.IsNullOrWhiteSpace(parametros.Token))
            {
                AddError("Token", "Informação obrigatória");
                RaiseErrorsChanged("Token");
            }
        }

        private void validaContaContabilConsumo()
        {
            RemoveErrors("DescricaoDaContaContabilConsumo");

            if(!parametros.IsIntegracaoAtiva)
                return;

            // True when there is no account or its Id is null; the error is stored under the
            // description property name, not under a DTO field.
            if(parametros.ContaContabilConsumo?.Id == null)
            {
                AddError("DescricaoDaContaContabilConsumo", "Informação obrigatória");
                RaiseErrorsChanged("DescricaoDaContaContabilConsumo");
            }
        }

        private void validaCentroDeCustosConsumo()
        {
            RemoveErrors("DescricaoDoCentroDeCustosConsumo");

            if(!parametros.IsIntegracaoAtiva)
                return;

            // The cost center is required only when the chosen account demands one.
            if(parametros.ContaContabilConsumo != null && parametros.ContaContabilConsumo.IsExigeCentroDeCustos)
            {
                if(parametros.CentroDeCustosConsumo?.Id == null)
                {
                    AddError("DescricaoDoCentroDeCustosConsumo", "Informação obrigatória");
                    RaiseErrorsChanged("DescricaoDoCentroDeCustosConsumo");
                }
            }
        }
    }
}
