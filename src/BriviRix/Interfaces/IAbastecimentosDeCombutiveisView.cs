/*
 * Extends IView with an edit call that takes an AbastecimentoDeCombustivelDTO and a flag and
 * returns a bool, plus a call that receives a HistoricoDeHorimetroOdometroDTO.
 */
using DataTransfer.DTO;
using GRBase.generico;

namespace BriviRix.Interfaces
{
    public interface IAbastecimentosDeCombutiveisView : IView
    {
        bool EditaAbastecimento(AbastecimentoDeCombustivelDTO abastecimento, bool consultando);

        void ApresentaHistoricoHorimetro(HistoricoDeHorimetroOdometroDTO historico);
    }
}
