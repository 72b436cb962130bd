/*
 * Declares two selection calls: one takes a boolean flag and returns a ContaContabilDTO, the other
 * takes nothing and returns a CentroDeCustoDTO.
 */
using DataTransfer.DTO;

namespace BriviRix.Interfaces
{
    public interface IParametrosDeIntegracaoCTASmartView
    {
        ContaContabilDTO SelecionaContaContabil(bool isMostrarContasInativas);

        CentroDeCustoDTO SelecionaCentroDeCustos();
    }
}
