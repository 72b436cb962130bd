/*
 * Backs the form that creates or edits one maintenance type. It writes Descricao, IsAtivo and
 * Observacoes straight into the TipoDeManutencaoDTO it was given and calls notify on each change.
 * Salva checks that a description exists, sends the DTO to the Frota service, copies the returned
 * Id and TimeStamp back and closes the view with true. Any failure, including the validation
 * message, is shown and leaves the view open.
 */
using DataTransfer.DTO;
using Facilities.classes;
using GRBase.generico;
using GRBase.viewModel;
using System;
using System.Text;
using WebserviceClients.Services;

namespace BriviRix.ViewModels
{
    public class TipoDeManutencaoViewModel : VmBase
    {
        private readonly IView view;
        private readonly TipoDeManutencaoDTO tipo;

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

        public string Descricao
        {
            get { return tipo.Descricao; }
            set
            {
                if (string.Equals(Descricao, value, StringComparison.Ordinal))
                {
                    return;
                }

                tipo.Descricao = value;

                notify(nameof(Descricao));
            }
        }

        public bool IsAtivo
        {
            get { return tipo.IsAtivo; }
            set
            {
                if (IsAtivo == value)
                {
                    return;
                }

                tipo.IsAtivo = value;

                notify(nameof(IsAtivo));
            }
        }

        public string Observacoes
        {
            get { return tipo.Observacoes; }
            set
            {
                if (string.Equals(Observacoes, value, StringComparison.Ordinal))
                {
                    return;
                }

                tipo.Observacoes = value;

                notify(nameof(Observacoes));
            }
        }

        public TipoDeManutencaoViewModel(IView view, TipoDeManutencaoDTO tipo, bool isModoConsulta)
        {
            this.view = view;
            this.tipo = tipo;

            // Set through the property so that opening read-only is announced to the view.
            IsModoConsulta = isModoConsulta;
        }

        public void Salva()
        {
            try
            {
                view.showWaitCursor();

                valida();

                var identificador = Frota.SalvaTipoDeManutencao(Login.SessionId, tipo);

                // Writing back Id and TimeStamp lets the caller holding the same DTO see the saved
                // identity.
                tipo.Id = identificador.Id;
                tipo.TimeStamp = identificador.TimeStamp;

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
            var erros = new StringBuilder();

            // Both null and empty descriptions fail; a description made only of spaces passes.
            if (string.IsNullOrEmpty(Descricao))
            {
                erros.AppendLine("Descrição não informada!");
            }

            if (erros.Length > 0)
            {
                throw new Exception(erros.ToString());
            }
        }
    }
}
