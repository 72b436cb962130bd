using DataTransfer.DTO;
using GRBase.generico;

namespace BriviRix.Interfaces
{
    public interface IRegrasDeManutencaoView : IView
    {
        bool EditaManutencaoAgendada(RegraDeManutencaoDTO regraDeManutencao, bool isModoConsulta);
    }
}
