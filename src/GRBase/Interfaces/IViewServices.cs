using System;

namespace GRBase.Interfaces
{
    /// <summary>
    /// O que os view models das telas WPF pedem à interface: cursor de espera e mensagem de erro.
    /// </summary>
    public interface IViewServices
    {
        void ShowWaitCursor();

        void ShowDefaultCursor();

        void ShowError(Exception ex);
    }
}
