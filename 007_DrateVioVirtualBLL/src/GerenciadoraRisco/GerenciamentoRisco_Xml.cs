namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The XML exchanged with the risk manager for one risk management (table
    /// gerenciamentorisco_xml: one row a sequence, operation and complement, keyed by id).
    /// </summary>
    public class GerenciamentoRisco_Xml : BaseBLL
    {
        #region Construtores
        public GerenciamentoRisco_Xml() : base()
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// The XML of operation pOperacao of the risk management pSequencia, for pComplemento (a
        /// null complement matches an empty one); the latest when several; an empty one when none.
        /// </summary>
        public Types.GerenciamentoRisco_Xml Select(long pSequencia, int pOperacao, string pComplemento)
        {
            return this.ConsultarUm<Types.GerenciamentoRisco_Xml>(
                "select * from gerenciamentorisco_xml where sequencia = @sequencia and operacao = @operacao and coalesce(complemento, '') = coalesce(@complemento, '') order by id desc",
                Parametro("sequencia", pSequencia), Parametro("operacao", pOperacao), Parametro("complemento", pComplemento));
        }

        public void Insert(Types.GerenciamentoRisco_Xml pXml)
        {
            this.Inserir("gerenciamentorisco_xml", pXml);
        }

        public void Update(Types.GerenciamentoRisco_Xml pXml)
        {
            this.Atualizar("gerenciamentorisco_xml", pXml, "sequencia", "operacao", "complemento");
        }
        #endregion
    }
}
