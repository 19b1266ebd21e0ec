namespace DrateVio.Virtual.Util.Enums
{
    /// <summary>
    /// Pastas de data que o FileSystemHelper põe entre o parceiro e o serviço do parceiro.
    /// </summary>
    public enum DirectoryStyle
    {
        /// <summary>Sem pasta de data.</summary>
        Default = 0,
        /// <summary>ano\mês</summary>
        YearMonth = 1,
        /// <summary>ano\mês\dia</summary>
        YearMonthDay = 2,
        /// <summary>uma pasta por dia (ddMMyyyy)</summary>
        ByDay = 3,
        /// <summary>ano\mês\dia\hora e minuto</summary>
        Directory_ymdhms = 4,
        /// <summary>ano\semana do ano</summary>
        Weekly = 5
    }
}
