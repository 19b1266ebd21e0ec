namespace DrateVio.Virtual.BLL.PEF.PagBem
{
    /// <summary>Associates the card pNumeroCartao to its holder (and the holder's responsible person, when a company).</summary>
    public class AssociacaoCartaoPortador : BasePagBem
    {
        public object GerarAssociacaoCartaoPortador(string pCnpjCpfCodigo, string pResponsavelCpf, string pNumeroCartao)
        {
            return new System.Collections.Generic.Dictionary<string, object>()
            {
                { "cpfCnpjPortador", pCnpjCpfCodigo }, { "cpfResponsavel", pResponsavelCpf }, { "numeroCartao", pNumeroCartao }, { "tipoAlteracao", "ASSOCIACAO" }
            };
        }
    }
}
