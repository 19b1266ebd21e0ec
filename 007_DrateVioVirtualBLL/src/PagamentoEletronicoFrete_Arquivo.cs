using System;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using PEFEnums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The files a freight contract exchanged with its administrator (pagamentoeletronicofrete_arquivo):
    /// one row per call, numbered within the contract, with what was sent and what came back (an XML
    /// document or the text of a JSON exchange).
    /// </summary>
    public class PagamentoEletronicoFrete_Arquivo : BaseBLL
    {
        #region Construtores
        private PagamentoEletronicoFrete_Arquivo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Gravar
        public static void Gravar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF, PEFEnums.Adiministradora pAdministradora, PEFEnums.TipoProcessamento pTipoProcessamento, string pComplemento, object pArquivoEnvio, object pArquivoRetorno, bool pSucesso)
        {
            Gravar(pConexao, pGrupo, pEmpresa, pSequenciaPEF, (int)pAdministradora, pTipoProcessamento, pComplemento, pArquivoEnvio, pArquivoRetorno, pSucesso);
        }

        /// <summary>
        /// Stores the exchange as the contract's next file. pComplemento tells apart several calls of
        /// one kind (a party's document, an instalment); pSucesso is whether the administrator accepted it.
        /// </summary>
        public static void Gravar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF, int pAdministradora, PEFEnums.TipoProcessamento pTipoProcessamento, string pComplemento, object pArquivoEnvio, object pArquivoRetorno, bool pSucesso)
        {
            using (var lArquivo = new PagamentoEletronicoFrete_Arquivo(pConexao))
                lArquivo.Executar(
                    @"insert into pagamentoeletronicofrete_arquivo (grupo, empresa, sequencia, sequenciaarquivo, administradora, tipoprocessamento, complemento, arquivoenvio, arquivoretorno, sucesso, dtinc)
                      select @grupo, @empresa, @sequencia, coalesce(max(sequenciaarquivo), 0) + 1, @administradora, @tipo, @complemento, @envio, @retorno, @sucesso, now()
                        from pagamentoeletronicofrete_arquivo where grupo = @grupo and empresa = @empresa and sequencia = @sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF), Parametro("administradora", pAdministradora),
                    Parametro("tipo", (int)pTipoProcessamento), Parametro("complemento", pComplemento),
                    Parametro("envio", Texto(pArquivoEnvio)), Parametro("retorno", Texto(pArquivoRetorno)),
                    Parametro("sucesso", pSucesso));
        }

        private static string Texto(object pArquivo)
        {
            XmlDocument lXml = pArquivo as XmlDocument;
            return lXml != null ? lXml.OuterXml : (pArquivo == null ? null : pArquivo.ToString());
        }
        #endregion
    }
}
