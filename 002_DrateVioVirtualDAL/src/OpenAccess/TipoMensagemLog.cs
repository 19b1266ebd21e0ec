namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Kind of a line of the log, written in brackets before the message.
    /// </summary>
    public enum TipoMensagemLog
    {
        None,
        Informacao,
        Debug,
        Alerta,
        Erro,
        ErroSistemico,
        Excessao,
        Falha,
        Sucesso,
        Comum,
        Diagnostico,
        Gravacao,
        Sefaz,
        Sistema,
        Sql,
        log,
        ssis_Server
    }
}
