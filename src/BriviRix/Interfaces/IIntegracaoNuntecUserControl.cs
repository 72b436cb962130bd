/*
 * Mirrors the CTASmart control contract: a call taking event data as a string, and a call taking a
 * ParametrosDeIntegracaoNuntecDTO and returning a bool.
 */
using DataTransfer.DTO;

namespace BriviRix.Interfaces
{
    public interface IIntegracaoNuntecUserControl
    {
        void ExibeDadosDoEvento(string dadosDoEvento);

        bool EditaParametros(ParametrosDeIntegracaoNuntecDTO parametros);
    }
}
