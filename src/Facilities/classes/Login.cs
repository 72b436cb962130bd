/*
 * Holds one process-wide session: Entra asks Seguranca for a session and keeps its id, user id and
 * allowed function codes. PodeAcessar checks those codes locally, while preference reads and
 * writes go to the server under the current SessionId. Integer preferences are stored as
 * invariant-culture text. Entra has to run first, because every other call uses SessionId as it
 * stands.
 */
using System.Collections.Generic;
using System.Globalization;
using WebserviceClients.Services;

namespace Facilities.classes
{
    /// <summary>
    /// A sessão do usuário no servidor: entrada, funções permitidas e preferências.
    /// </summary>
    public static class Login
    {
        private static List<int> funcoes = new List<int>();

        public static string SessionId { get; private set; }

        public static int IdUsuario { get; private set; }

        public static void Entra(string usuario)
        {
            var sessao = Seguranca.Entra(usuario);

            SessionId = sessao.SessionId;
            IdUsuario = sessao.IdUsuario;
            // A session without a function list gets an empty list, so PodeAcessar returns false
            // instead of failing on null.
            funcoes = sessao.Funcoes ?? new List<int>();
        }

        public static bool PodeAcessar(int codigo)
        {
            return funcoes.Contains(codigo);
        }

        public static string GetPreferencia(string chave, string valorPadrao = null)
        {
            return Seguranca.GetPreferencia(SessionId, chave) ?? valorPadrao;
        }

        public static void SetPreferencia(string chave, string valor)
        {
            Seguranca.SetPreferencia(SessionId, chave, valor);
        }

        public static void SetPreferencia(string chave, int? valor)
        {
            SetPreferencia(chave, valor?.ToString(CultureInfo.InvariantCulture));
        }

        public static int? GetPreferenciaAsInt(string chave, int? valorPadrao)
        {
            // A missing or unparseable preference, such as null or "abc", yields valorPadrao; the
            // text "42" yields 42.
            return int.TryParse(GetPreferencia(chave), NumberStyles.Integer, CultureInfo.InvariantCulture, out var valor) ? valor : valorPadrao;
        }

        public static int GetPreferenciaAsInt(string chave, int valorPadrao)
        {
            // The default is passed as a non-null int?, so the result always has a value and
            // .Value cannot throw.
            return GetPreferenciaAsInt(chave, (int?)valorPadrao).Value;
        }
    }
}
