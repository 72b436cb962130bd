/*
 * Has the same two selection calls as the CTASmart parameters view: a ContaContabilDTO picked with
 * a boolean flag, and a CentroDeCustoDTO.
 */
using DataTransfer.DTO;

namespace BriviRix.Interfaces
{
    public interface IParametrosDeIntegracaoNuntecView
    {
        ContaContabilDTO SelecionaContaContabil(bool isMostrarContasInativas);

        CentroDeCustoDTO SelecionaCentroDeCustos();
    }
}
