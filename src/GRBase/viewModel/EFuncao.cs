namespace GRBase.viewModel
{
    /// <summary>
    /// Códigos das funções do sistema, como o servidor os dá às permissões do usuário (Login.PodeAcessar).
    /// </summary>
    public enum EFuncao
    {
        FrotaIntegracaoNuntec_Sincroniza = 1176
    }
}
