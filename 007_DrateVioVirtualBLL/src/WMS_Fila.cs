using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The WMS picking queue (table wms_fila): the separations whose volume labels print automatically.</summary>
    public class WMS_Fila : BaseBLL
    {
        #region Construtores
        public WMS_Fila() : base()
        {
        }
        #endregion

        #region Impressão automática
        /// <summary>The unit's separations from pApartirDe on whose labels wait for their automatic print (impressaautomatica 1).</summary>
        public IList<Types.Arquivo.WMS_Fila> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            this.Conexao = pConexao;
            return this.Consultar<Types.Arquivo.WMS_Fila>("select * from wms_fila where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and dtinc >= @apartirde and impressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("apartirde", pApartirDe));
        }

        /// <summary>
        /// Moves the labels of separation pNumeroSeparacao from state 1 (waiting) to 2 (printed),
        /// recording whether they were validated and the user.
        /// </summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumeroSeparacao, int? pValidado, int pUsuario)
        {
            this.Conexao = pConexao;
            this.Executar("update wms_fila set impressaautomatica = 2, validado = coalesce(@validado, validado), usuarioexecutor = @usuario where grupo = @grupo and empresa = @empresa " +
                "and filial = @filial and unidade = @unidade and diferenciadornumerosip = @diferenciadornumero and numeroseparacaosip = @numeroseparacao and impressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("numeroseparacao", pNumeroSeparacao), Parametro("validado", pValidado), Parametro("usuario", pUsuario));
        }
        #endregion
    }
}
