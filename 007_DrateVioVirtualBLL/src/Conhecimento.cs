using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The bills of lading (CT-e) of table conhecimento and their XML.</summary>
    public class Conhecimento : BaseBLL
    {
        #region Construtores
        public Conhecimento() : base()
        {
        }

        public Conhecimento(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Pede a coluna pColuna no próximo Select (todas quando nenhuma é pedida).</summary>
        public Conhecimento AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>The bill of the number given; a new one (HasRow false) when there is none.</summary>
        public Types.Conhecimento Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, long pNumero)
        {
            return this.ConsultarUm<Types.Conhecimento>("select " + this.ListaColunas() + " from conhecimento where grupo = @grupo and empresa = @empresa and filial = @filial " +
                "and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero limit 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }

        /// <summary>The XML of the CT-e pChaveAcesso (see XmlDocumentoEletronico.ExportarXmlEmissao).</summary>
        public List<Types.RetornoExportarXml> ExportarXmlEmissao(string pChaveAcesso)
        {
            return XmlDocumentoEletronico.ExportarXmlEmissao(this.Conexao, pChaveAcesso);
        }

        /// <summary>The XML of the CT-e's cancellation (see XmlDocumentoEletronico.ExportarXmlCancelamento).</summary>
        public List<Types.RetornoExportarXml> ExportarXmlCancelamento(string pChaveAcesso)
        {
            return XmlDocumentoEletronico.ExportarXmlCancelamento(this.Conexao, pChaveAcesso);
        }
        #endregion

        #region Métodos Internos
        /// <summary>The condition on the key of a bill in the columns of pAlias.</summary>
        internal static string ChaveConhecimento(string pAlias)
        {
            return string.Join(" and ", new[] { "grupo", "empresa", "filial", "unidade", "diferenciadornumero", "serie", "numero" }.Select(c => pAlias + "." + c + " = @" + c));
        }

        internal static NpgsqlParameter[] ParametrosChave(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, long pNumero, params NpgsqlParameter[] pOutros)
        {
            return new[] { Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero) }.Concat(pOutros).ToArray();
        }
        #endregion

        #region Impressão automática
        /// <summary>The documents of the unit issued from pApartirDe on that wait for their automatic print (conhecimentoimpressaautomatica 1).</summary>
        public IList<Types.Conhecimento> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            this.Conexao = pConexao;
            return this.Consultar<Types.Conhecimento>("select * from conhecimento where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and dtemissao >= @apartirde and conhecimentoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("apartirde", pApartirDe));
        }

        /// <summary>Moves the document from the automatic print state 1 (waiting) to 2 (printed); any other state is kept.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            this.Conexao = pConexao;
            this.Executar("update conhecimento set conhecimentoimpressaautomatica = 2 where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero and conhecimentoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }
        #endregion

        #region Documento eletrônico
        /// <summary>O CT-e da chave de acesso, com as colunas pedidas por AddColumn; novo quando não existe.</summary>
        public Types.Conhecimento SelectByChaveAcesso(string pChaveAcesso)
        {
            return this.ConsultarUm<Types.Conhecimento>("select " + this.ListaColunas() + " from conhecimento where chaveacessocte = @chaveacesso limit 1", Parametro("chaveacesso", pChaveAcesso));
        }
        #endregion


        /// <summary>
        /// Why the CT-e may not be cancelled (pOperacao "C"), deleted ("D") or altered ("A"); empty
        /// when it may: it must exist and not be cancelled; a cancellation needs its authorisation
        /// protocol, and an authorised CT-e is neither deleted nor altered.
        /// </summary>
        public string ConhecimentoIntegridadeCancelarDeletarAlterar(string pOperacao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pCodigoUsuario)
        {
            object lCancelado = this.Escalar("select cancelado from conhecimento where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and diferenciadornumero = @diferenciador and serie = @serie and numero = @numero limit 1", Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa),
                Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
            return DrateVio.Virtual.BLL.DrateVioVirtual2.Integridade.Mensagem(this.Conexao, pOperacao, "CT-e", pNumero, lCancelado, (int)Types.Enums.TipoDocumento.CTe,
                pGrupo, pEmpresa, pFilial, pUnidade, null, pDiferenciadorNumero, pSerie);
        }
    }
}
