/*
 * Declares a contract, separate from IView, with a call that takes event data as a string and a
 * call that takes a ParametrosDeIntegracaoCTASmartDTO and returns a bool.
 */
using DataTransfer.DTO;

namespace BriviRix.Interfaces
{
    public interface IIntegracaoCTASmartUserControl
    {
        void ExibeDadosDoEvento(string dadosDoEvento);

        bool EditaParametros(ParametrosDeIntegracaoCTASmartDTO parametros);
    }
}
