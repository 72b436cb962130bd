using System.Collections;
using Newtonsoft.Json;

namespace Domain.service
{
    /// <summary>
    /// Cópia profunda de um objeto, ou do seu conteúdo para dentro de outro.
    /// </summary>
    public static class CloneObject<T>
    {
        public static T Clone(T origem)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(origem));
        }

        public static void Clone(T origem, ref T destino)
        {
            if (destino == null)
            {
                destino = Clone(origem);
                return;
            }

            if (destino is IList lista)
            {
                lista.Clear();
            }

            JsonConvert.PopulateObject(JsonConvert.SerializeObject(origem), destino);
        }
    }
}
