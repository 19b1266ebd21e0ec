using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The electronic transport manifests (MDF-e, table manifestoeletronico) and their automatic print.</summary>
    public class ManifestoEletronico : BaseBLL
    {
        #region Construtores
        public ManifestoEletronico() : base()
        {
        }

        public ManifestoEletronico(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Impressão automática
        /// <summary>Pede a coluna pColuna no próximo Select (todas quando nenhuma é pedida).</summary>
        public ManifestoEletronico AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>The documents of the unit issued from pApartirDe on that wait for their automatic print (manifestoeletronicoimpressaautomatica 1).</summary>
        public IList<Types.ManifestoEletronico> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            this.Conexao = pConexao;
            return this.Consultar<Types.ManifestoEletronico>("select * from manifestoeletronico where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and dtemissao >= @apartirde and manifestoeletronicoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("apartirde", pApartirDe));
        }

        /// <summary>Moves the document from the automatic print state 1 (waiting) to 2 (printed); any other state is kept.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            this.Conexao = pConexao;
            this.Executar("update manifestoeletronico set manifestoeletronicoimpressaautomatica = 2 where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero and manifestoeletronicoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }
        #endregion

        #region Documento eletrônico
        /// <summary>O MDF-e, com as colunas pedidas por AddColumn; novo quando não existe.</summary>
        public Types.ManifestoEletronico Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, long pNumero)
        {
            return this.ConsultarUm<Types.ManifestoEletronico>("select " + this.ListaColunas() + " from manifestoeletronico where grupo = @grupo and empresa = @empresa and filial = @filial " +
                "and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }

        /// <summary>O MDF-e da chave de acesso, com as colunas pedidas por AddColumn; novo quando não existe.</summary>
        public Types.ManifestoEletronico SelectByChaveAcesso(string pChaveAcesso)
        {
            return this.ConsultarUm<Types.ManifestoEletronico>("select " + this.ListaColunas() + " from manifestoeletronico where chaveacessomdfe = @chaveacesso limit 1", Parametro("chaveacesso", pChaveAcesso));
        }
        #endregion
    }
}
