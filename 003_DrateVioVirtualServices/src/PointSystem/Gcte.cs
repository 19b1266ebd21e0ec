using System;
using System.Net;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.Services.PointSystem
{
    /// <summary>
    /// Point System's Gcte: the XML of each CT-e issued in a period is posted, one request each, to
    /// the address set for the company (integracaocliente_configuracao, system "Gcte").
    /// </summary>
    public class Gcte
    {
        #region Propriedades
        private readonly PelvivioConnection conexao;
        #endregion

        #region Construtores
        public Gcte(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }
        #endregion

        #region Métodos Públicos
        public string EnviarPeriodo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDataInicial, DateTime pDataFinal,
                                    string pCnpjCliente, FiltroCnpj pFiltro, long pSequencia, bool pListarCancelados)
        {
            return ConhecimentoExportacao.EnviarPeriodo(this.conexao, "Gcte", pGrupo, pEmpresa, pFilial, pUnidade, pDataInicial, pDataFinal,
                                                        pCnpjCliente, pFiltro, pSequencia, pListarCancelados, (c, url, d) =>
            {
                c.Headers[HttpRequestHeader.ContentType] = "application/xml; charset=utf-8";
                c.UploadString(url, "POST", d.Xml);
            });
        }
        #endregion
    }
}
