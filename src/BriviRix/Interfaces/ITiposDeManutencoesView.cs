/*
 * Extends IView with one call that takes a TipoDeManutencaoDTO and an isModoConsulta flag and
 * returns a bool.
 */
using DataTransfer.DTO;
using GRBase.generico;

namespace BriviRix.Interfaces
{
    public interface ITiposDeManutencoesView : IView
    {
        bool EditaTipoDeManutencao(TipoDeManutencaoDTO tipoDeManutencao, bool isModoConsulta);
    }
}
