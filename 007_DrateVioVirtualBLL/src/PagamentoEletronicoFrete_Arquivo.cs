using System;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using PEFEnums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The files a freight contract exchanged with its administrator (pagamentoeletronicofrete_arquivo):
    /// one row per call, numbered within the contract, with what was sent and what came back.
    /// </summary>
    public class PagamentoEletronicoFrete_Arquivo : BaseBLL
    {
        #region Construtores
        private PagamentoEletronicoFrete_Arquivo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Gravar
        public static void Gravar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF, PEFEnums.Adiministradora pAdministradora, PEFEnums.TipoProcessamento pTipoProcessamento, string pComplemento, XmlDocument pArquivoEnvio, XmlDocument pArquivoRetorno, bool pSucesso)
        {
            Gravar(pConexao, pGrupo, pEmpresa, pSequenciaPEF, (int)pAdministradora, pTipoProcessamento, pComplemento, pArquivoEnvio, pArquivoRetorno, pSucesso);
        }

        /// <summary>
        /// Stores the exchange as the contract's next file. pComplemento tells apart several calls of
        /// one kind (a party's document, an instalment); pSucesso is whether the administrator accepted it.
        /// </summary>
        public static void Gravar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF, int pAdministradora, PEFEnums.TipoProcessamento pTipoProcessamento, string pComplemento, XmlDocument pArquivoEnvio, XmlDocument pArquivoRetorno, bool pSucesso)
        {
            using (var lArquivo = new PagamentoEletronicoFrete_Arquivo(pConexao))
                lArquivo.Executar(
                    @"insert into pagamentoeletronicofrete_arquivo (grupo, empresa, sequencia, sequenciaarquivo, administradora, tipoprocessamento, complemento, arquivoenvio, arquivoretorno, sucesso, dtinc)
                      select @grupo, @empresa, @sequencia, coalesce(max(sequenciaarquivo), 0) + 1, @administradora, @tipo, @complemento, @envio, @retorno, @sucesso, now()
                        from pagamentoeletronicofrete_arquivo where grupo = @grupo and empresa = @empresa and sequencia = @sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF), Parametro("administradora", pAdministradora),
                    Parametro("tipo", (int)pTipoProcessamento), Parametro("complemento", pComplemento),
                    Parametro("envio", pArquivoEnvio == null ? null : pArquivoEnvio.OuterXml), Parametro("retorno", pArquivoRetorno == null ? null : pArquivoRetorno.OuterXml),
                    Parametro("sucesso", pSucesso));
        }
        #endregion
    }
}
