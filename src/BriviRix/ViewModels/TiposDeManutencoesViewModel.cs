/*
 * Drives the grid of maintenance types. Atualiza loads every type from the Frota service into
 * Tipos, one TipoVM per DTO, and the row index passed in by the view picks the DTO for the
 * include, edit, delete and read-only actions. Include, edit and delete first check a permission
 * through Login.PodeAcessar, then work through the view. On success they update Tipos in place
 * instead of reloading and set CacheLocal.TiposDeManutencoes to null. Errors are shown through the
 * view, while ArgumentOutOfRangeException, such as a bad row index raises, is ignored.
 */
using DataTransfer.DTO;
using Facilities.Caches;
using Facilities.classes;
using GRBase.viewModel;
using BriviRix.Interfaces;
using Infra.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using WebserviceClients.Services;

namespace BriviRix.ViewModels
{
    public class TiposDeManutencoesViewModel : VmBase
    {
        /// <summary>
        /// Wraps one DTO for display; Situacao turns IsAtivo into "Ativo" or "Inativo".
        /// </summary>
        public class TipoVM : VmBase
        {
            public TipoDeManutencaoDTO Tipo { get; }

            public int Id
            {
                get { return Tipo.Id; }
            }

            public string Descricao
            {
                get { return Tipo.Descricao; }
            }

            public string Situacao
            {
                get
                {
                    if (!Tipo.IsAtivo)
                    {
                        return "Inativo";
                    }
                    else
                    {
                        return "Ativo";
                    }
                }
            }

            public TipoVM(TipoDeManutencaoDTO tipo)
            {
                Tipo = tipo;
            }
        }

        private readonly ITiposDeManutencoesView view;

        public ExtendedBindingList<TipoVM> Tipos { get; } = new ExtendedBindingList<TipoVM>();
        /// <summary>
        /// Holds the result of the last recuperaTipos call, and carregaTipos rebuilds Tipos from
        /// it.
        /// </summary>
        private List<TipoDeManutencaoDTO> tiposDeManutencao;

        /// <summary>
        /// Each permission is checked again on every read, using a fixed access code passed to
        /// Login.PodeAcessar.
        /// </summary>
        public bool IsInclusaoPermitida
        {
            get { return Login.PodeAcessar(948); }
        }

        public bool IsAlteracaoPermitida
        {
            get { return Login.PodeAcessar(949); }
        }

        public bool IsExclusaoPermitida
        {
            get { return Login.PodeAcessar(950); }
        }

        public TiposDeManutencoesViewModel(ITiposDeManutencoesView view)
        {
            this.view = view;
            Atualiza();
        }

        public void Inclui()
        {
            try
            {
                if (!IsInclusaoPermitida)
                {
                    return;
                }

                // New types start active. The same DTO instance is wrapped and added only when the
                // editor returns true, so a cancelled edit leaves Tipos unchanged.
                var tipo = new TipoDeManutencaoDTO()
                {
                    IsAtivo = true
                };

                var editado = view.EditaTipoDeManutencao(tipo, false);

                if (!editado)
                {
                    return;
                }

                var vm = new TipoVM(tipo);

                Tipos.AddItem(vm);

                // Reset after every successful include, edit or delete.
                CacheLocal.TiposDeManutencoes = null;
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void Altera(int indice)
        {
            try
            {
                if (!IsAlteracaoPermitida)
                {
                    return;
                }

                // Reading the row first lets a bad index throw before the service is called, and
                // that exception is swallowed without a message.
                var tipoVM = Tipos[indice];

                view.showWaitCursor();

                // The editor gets a fresh copy from the service, fetched by Id, rather than the
                // row's DTO, so cancelling leaves the displayed row untouched.
                var tipo = Frota.ConsultaTipoDeManutencao(
                    Login.SessionId,
                    tipoVM.Id);

                // The cursor is restored before the editor opens, so the dialog does not appear
                // under the wait cursor.
                view.showDefaultCursor();

                var editado = view.EditaTipoDeManutencao(tipo, false);

                if (!editado)
                {
                    return;
                }

                // Copia is given the edited copy and the row's DTO, and ResetBindings then redraws
                // the grid with the new values.
                TipoDeManutencaoDTO.Copia(tipo, tipoVM.Tipo);

                Tipos.ResetBindings();

                CacheLocal.TiposDeManutencoes = null;
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void Exclui(int indice)
        {
            try
            {
                if (!IsExclusaoPermitida)
                {
                    return;
                }

                // Confirmation comes before the row is read or the service is called, so declining
                // does nothing at all.
                var confirma = view.Confirma("Confirma a exclusão?");

                if (!confirma)
                {
                    return;
                }

                var tipo = Tipos[indice].Tipo;

                view.showWaitCursor();

                Frota.ExcluiTipoDeManutencao(
                    Login.SessionId,
                    tipo.Id);

                view.showDefaultCursor();

                // The row is removed only after the service call returns, so a failed delete shows
                // the error and keeps the row.
                Tipos.RemoveAt(indice);

                CacheLocal.TiposDeManutencoes = null;
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void Consulta(int indice)
        {
            try
            {
                var tipo = Tipos[indice].Tipo;

                // Opens the row's own DTO read-only, with no permission check and no reload.
                view.EditaTipoDeManutencao(tipo, true);
            }
            catch (ArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void Atualiza()
        {
            try
            {
                view.showWaitCursor();

                // recuperaTipos catches its own errors and leaves an empty list, so carregaTipos
                // always has a list to read and a failed load shows an empty grid.
                recuperaTipos();

                carregaTipos();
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

        public void Ordena(string nomeDaPropriedade)
        {
            Tipos.Sort(nomeDaPropriedade);
        }

        private void recuperaTipos()
        {
            try
            {
                view.showWaitCursor();

                tiposDeManutencao = Frota.ListaTiposDeManutencoes(Login.SessionId)
                    .ToList();
            }
            catch (Exception ex)
            {
                tiposDeManutencao = new List<TipoDeManutencaoDTO>();
                view.showMessage(ex);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        private void carregaTipos()
        {
            try
            {
                // List-change events are switched off while the list is cleared and refilled, so
                // the single ResetBindings afterwards redraws the grid once instead of once per
                // item.
                Tipos.RaiseListChangedEvents = false;
                Tipos.ClearAll();

                foreach (var tipo in tiposDeManutencao)
                {
                    var vm = new TipoVM(tipo);

                    Tipos.AddItem(vm);
                }

                Tipos.RaiseListChangedEvents = true;
                Tipos.ResetBindings();
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
        }
    }
}
