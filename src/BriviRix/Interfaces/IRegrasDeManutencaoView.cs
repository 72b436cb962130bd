/*
 * Extends IView with one call that takes a RegraDeManutencaoDTO and an isModoConsulta flag and
 * returns a bool.
 */
using DataTransfer.DTO;
using GRBase.generico;

namespace BriviRix.Interfaces
{
    public interface IRegrasDeManutencaoView : IView
    {
        bool EditaRegraDeManutencao(RegraDeManutencaoDTO regraDeManutencao, bool isModoConsulta);
    }
}
