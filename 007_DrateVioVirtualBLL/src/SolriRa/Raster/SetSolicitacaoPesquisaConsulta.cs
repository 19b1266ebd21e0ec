using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The request of a research of a driver (pMotorista, with pPlaca null) or of a vehicle (pPlaca, with pMotorista null) at Raster, asked by the company (the CNPJ of its first branch).</summary>
    public class SetSolicitacaoPesquisaConsulta : BaseRaster
    {
        #region Construtores
        public SetSolicitacaoPesquisaConsulta(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.SetSolicitacaoPesquisaConsulta GerarSetSolicitacaoPesquisaConsulta(Configuracao pConfiguracao, int pGrupo, int pEmpresa, string pMotorista, string pPlaca)
        {
            R.SetSolicitacaoPesquisaConsulta lSolicitacao = Requisicao<R.SetSolicitacaoPesquisaConsulta>(pConfiguracao);
            lSolicitacao.CNPJSolicitante = Convert.ToString(this.Escalar("select f.cnpj from filial f where f.grupo = @grupo and f.empresa = @empresa order by f.codigo limit 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa)));
            lSolicitacao.CPFMotorista = pMotorista;
            lSolicitacao.Placa = pPlaca;
            return lSolicitacao;
        }
        #endregion
    }
}
