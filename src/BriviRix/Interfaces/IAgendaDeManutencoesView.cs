/*
 * Extends IView with one call that takes a ManutencaoAgendadaDTO and a modoConsulta flag and
 * returns a bool.
 */
using DataTransfer.DTO;
using GRBase.generico;

namespace BriviRix.Interfaces
{
    public interface IAgendaDeManutencoesView : IView
    {
        bool EditaManutencaoAgendada(ManutencaoAgendadaDTO manutencaoAgendada, bool modoConsulta);
    }
}
