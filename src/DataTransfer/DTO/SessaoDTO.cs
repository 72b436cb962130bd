/*
 * Logged-in session: session id, user id and name, and the user's function ids.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class SessaoDTO
    {
        public string SessionId { get; set; }
        public int IdUsuario { get; set; }
        public string Nome { get; set; }
        public List<int> Funcoes { get; set; }
    }
}
