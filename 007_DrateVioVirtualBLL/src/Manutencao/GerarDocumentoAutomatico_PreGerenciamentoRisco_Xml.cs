using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>
    /// The XML exchanged with the risk manager for one pre-request (table
    /// manutencao.gerardocumentoautomatico_pregerenciamentorisco_xml: one row a pre-request, operation and
    /// complement, keyed by id).
    /// </summary>
    public class GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml : BaseBLL
    {
        #region Construtores
        public GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml() : base()
        {
        }

        public GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public int GeraSequencia()
        {
            return this.ProximaSequencia("manutencao.gerardocumentoautomatico_pregerenciamentorisco_xml", "id");
        }

        /// <summary>
        /// The XML of operation pOperacao of the pre-request pID, for pComplemento (a null
        /// complement matches an empty one), read through pConexao; an empty one (id 0) when none.
        /// </summary>
        public Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml Select(PelvivioConnection pConexao, long pID, int pOperacao, string pComplemento)
        {
            using (var lXml = new GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml(pConexao))
                return lXml.ConsultarUm<Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml>(
                    @"select * from manutencao.gerardocumentoautomatico_pregerenciamentorisco_xml
                       where idpregerenciamentorisco = @id and operacao = @operacao and coalesce(complemento, '') = coalesce(@complemento, '') order by id desc",
                    Parametro("id", pID), Parametro("operacao", pOperacao), Parametro("complemento", pComplemento));
        }

        public void Insert(Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml pXml)
        {
            this.Inserir("manutencao.gerardocumentoautomatico_pregerenciamentorisco_xml", pXml);
        }

        public void Update(Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml pXml)
        {
            this.Atualizar("manutencao.gerardocumentoautomatico_pregerenciamentorisco_xml", pXml, "id");
        }
        #endregion
    }
}
