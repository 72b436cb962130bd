/*
 * Settings for the Nuntec integration: on/off flag, server address, user name, password, and the
 * account and cost center used for consumption.
 */
namespace DataTransfer.DTO
{
    public class ParametrosDeIntegracaoNuntecDTO
    {
        public bool IsIntegracaoAtiva { get; set; }
        public string EnderecoDoServidor { get; set; }
        public string NomeDoUsuario { get; set; }
        public string Senha { get; set; }
        /// <summary>
        /// Inside this class the name resolves to the nested ContaContabilDTO, not the
        /// DataTransfer.DTO one.
        /// </summary>
        public ContaContabilDTO ContaContabilConsumo { get; set; }
        public CentroDeCustoDTO CentroDeCustosConsumo { get; set; }

        public class ContaContabilDTO
        {
            public int? Id { get; set; }
            public string Classificacao { get; set; }
            public int CodigoReduzido { get; set; }
            public string Nome { get; set; }
            public bool IsExigeCentroDeCustos { get; set; }
        }

        public class CentroDeCustoDTO
        {
            public int? Id { get; set; }
            public string Nome { get; set; }
        }
    }
}
