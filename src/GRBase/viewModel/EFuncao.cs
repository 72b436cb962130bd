namespace GRBase.viewModel
{
    /// <summary>
    /// Códigos das funções do sistema, como o servidor os dá às permissões do usuário (Login.PodeAcessar).
    /// </summary>
    public enum EFuncao
    {
        FrotaManutencaoAgendada_EditarPrevisto = 1015,
        FrotaManutencaoAgendada_EditarRealizado = 1016,
        FrotaIntegracaoNuntec_Sincroniza = 1176
    }
}
