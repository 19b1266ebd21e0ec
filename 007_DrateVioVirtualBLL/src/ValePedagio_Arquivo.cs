using System;
using System.Xml;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The files exchanged with a toll voucher administrator (table valepedagio_arquivo): each
    /// request and answer of an operation on a voucher, numbered per voucher, with the operation's
    /// return code and message.
    /// </summary>
    public class ValePedagio_Arquivo : BaseBLL
    {
        #region Construtores
        public ValePedagio_Arquivo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>Writes the row; a SequenciaArquivo of 0 takes the voucher's next file number.</summary>
        public void Insert(Types.ValePedagio_Arquivo pArquivo)
        {
            if (pArquivo.SequenciaArquivo == 0)
                pArquivo.SequenciaArquivo = Convert.ToInt32(this.Escalar(
                    @"select coalesce(max(sequenciaarquivo), 0) + 1 from valepedagio_arquivo where grupo = @grupo and empresa = @empresa and filial = @filial
                       and unidade = @unidade and diferenciadorsequencia = @diferenciadorsequencia and sequencia = @sequencia",
                    Parametro("grupo", pArquivo.Grupo), Parametro("empresa", pArquivo.Empresa), Parametro("filial", pArquivo.Filial), Parametro("unidade", pArquivo.Unidade),
                    Parametro("diferenciadorsequencia", pArquivo.DiferenciadorSequencia), Parametro("sequencia", pArquivo.Sequencia)));
            this.Inserir("valepedagio_arquivo", pArquivo);
        }
        #endregion

        #region Métodos estáticos
        /// <summary>
        /// Records one exchange of the operation pTipoProcessamento on the voucher. The files are
        /// XmlDocuments, or text (JSON, serialized requests) when pArquivoTexto.
        /// </summary>
        public static void Gravar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia,
            int pAdministradoraPEF, Types.IntegracaoValePedagio.Enums.TipoProcessamento pTipoProcessamento, string pReferencia, int pCodigoRetorno, string pMensagem,
            object pArquivoEnvio, object pArquivoRetorno, bool pArquivoTexto = false)
        {
            using (var lArquivo = new ValePedagio_Arquivo(pConexao))
                lArquivo.Insert(new Types.ValePedagio_Arquivo
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    Filial = pFilial,
                    Unidade = pUnidade,
                    DiferenciadorSequencia = pDiferenciadorSequencia,
                    Sequencia = pSequencia,
                    AdministradoraPEF = pAdministradoraPEF,
                    Operacao = (int)pTipoProcessamento,
                    Referencia = pReferencia,
                    Codigousuario = 1,
                    Codigoretornooperacao = pCodigoRetorno,
                    Descricaoretornooperacao = pMensagem,
                    ArquivoEnvio = Texto(pArquivoEnvio, pArquivoTexto),
                    ArquivoRetorno = Texto(pArquivoRetorno, pArquivoTexto),
                    DtInc = DateTime.Now
                });
        }
        #endregion

        #region Métodos Privados
        private static string Texto(object pArquivo, bool pArquivoTexto)
        {
            if (pArquivo == null)
                return null;
            return pArquivoTexto ? Convert.ToString(pArquivo) : ((XmlDocument)pArquivo).OuterXml;
        }
        #endregion
    }
}
