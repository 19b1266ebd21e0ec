using System;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.Services.BelreRen
{
    /// <summary>
    /// BelreRen: one file for each CT-e issued in a period (its XML, named after its access key) is
    /// uploaded to the folder address set for the company (integracaocliente_configuracao, system
    /// "BelreRen"; an ftp:// or http:// address).
    /// </summary>
    public class Conhecimento
    {
        #region Propriedades
        private readonly PelvivioConnection conexao;
        private readonly int grupo;
        private readonly int empresa;
        #endregion

        #region Construtores
        public Conhecimento(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            this.conexao = pConexao;
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
        }
        #endregion

        #region Métodos Públicos
        public string EnviarPeriodo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDataInicial, DateTime pDataFinal,
                                    string pCnpjCliente, FiltroCnpj pFiltro, long pSequencia, bool pListarCancelados)
        {
            return ConhecimentoExportacao.EnviarPeriodo(this.conexao, "BelreRen", pGrupo, pEmpresa, pFilial, pUnidade, pDataInicial, pDataFinal,
                                                        pCnpjCliente, pFiltro, pSequencia, pListarCancelados, (c, url, d) =>
                c.UploadString(url.TrimEnd('/') + "/" + NomeArquivo(d), d.Xml));
        }
        #endregion

        #region Métodos Privados
        private static string NomeArquivo(ConhecimentoExportacao.Documento pDocumento)
        {
            return (pDocumento.Cancelado ? "CTeCancelado" : "CTe") + (pDocumento.ChaveAcesso ?? string.Format("{0}-{1}", pDocumento.Serie, pDocumento.Numero)) + ".xml";
        }
        #endregion
    }
}
