using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The invoices issued (NF-e, table notafiscalsaida) and their XML.</summary>
    public class NotaFiscalSaida : BaseBLL
    {
        #region Construtores
        public NotaFiscalSaida() : base()
        {
        }

        public NotaFiscalSaida(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Pede a coluna pColuna no próximo Select (todas quando nenhuma é pedida).</summary>
        public NotaFiscalSaida AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>The invoice of the issuer and number given; a new one (HasRow false) when there is none.</summary>
        public Types.NotaFiscalSaida Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, long pNumero)
        {
            return this.ConsultarUm<Types.NotaFiscalSaida>("select " + this.ListaColunas() + " from notafiscalsaida where grupo = @grupo and empresa = @empresa and filial = @filial " +
                "and unidade = @unidade and cnpjcpfcodigoemissor = @cnpjcpfcodigoemissor and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero limit 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("cnpjcpfcodigoemissor", pCnpjCpfCodigoEmissor), Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", (int)pNumero));
        }

        /// <summary>The XML of the NF-e pChaveAcesso (see XmlDocumentoEletronico.ExportarXmlEmissao).</summary>
        public List<Types.RetornoExportarXml> ExportarXmlEmissao(string pChaveAcesso)
        {
            return XmlDocumentoEletronico.ExportarXmlEmissao(this.Conexao, pChaveAcesso);
        }

        /// <summary>The XML of the NF-e's cancellation (see XmlDocumentoEletronico.ExportarXmlCancelamento).</summary>
        public List<Types.RetornoExportarXml> ExportarXmlCancelamento(string pChaveAcesso)
        {
            return XmlDocumentoEletronico.ExportarXmlCancelamento(this.Conexao, pChaveAcesso);
        }
        #endregion

        #region Impressão automática
        /// <summary>The documents of the unit issued from pApartirDe on that wait for their automatic print (notafiscalsaidaimpressaautomatica 1).</summary>
        public IList<Types.NotaFiscalSaida> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            this.Conexao = pConexao;
            return this.Consultar<Types.NotaFiscalSaida>("select * from notafiscalsaida where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and dtemissao >= @apartirde and notafiscalsaidaimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("apartirde", pApartirDe));
        }

        /// <summary>Moves the document from the automatic print state 1 (waiting) to 2 (printed); any other state is kept.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            this.Conexao = pConexao;
            this.Executar("update notafiscalsaida set notafiscalsaidaimpressaautomatica = 2 where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and cnpjcpfcodigoemissor = @cnpjcpfcodigoemissor and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero and notafiscalsaidaimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("cnpjcpfcodigoemissor", pCnpjCpfCodigoEmissor), Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }
        #endregion

        #region Documento eletrônico
        /// <summary>A NF-e da chave de acesso, com as colunas pedidas por AddColumn; nova quando não existe.</summary>
        public Types.NotaFiscalSaida SelectByChaveAcesso(string pChaveAcesso)
        {
            return this.ConsultarUm<Types.NotaFiscalSaida>("select " + this.ListaColunas() + " from notafiscalsaida where chaveacessonfe = @chaveacesso limit 1", Parametro("chaveacesso", pChaveAcesso));
        }
        #endregion


        /// <summary>
        /// Why the NF-e may not be cancelled (pOperacao "C"), deleted ("D") or altered ("A"); empty
        /// when it may: it must exist and not be cancelled; a cancellation needs its authorisation
        /// protocol, and an authorised NF-e is neither deleted nor altered.
        /// </summary>
        public string NotaFiscalSaidaIntegridadeCancelarDeletarAlterar(string pOperacao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor,
            int pDiferenciadorNumero, int pSerie, int pNumero, int pCodigoUsuario)
        {
            object lCancelado = this.Escalar("select cancelado from notafiscalsaida where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and cnpjcpfcodigoemissor = @cnpj and diferenciadornumero = @diferenciador and serie = @serie and numero = @numero limit 1", Parametro("grupo", pGrupo),
                Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("cnpj", pCnpjCpfCodigoEmissor),
                Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
            return DrateVio.Virtual.BLL.DrateVioVirtual2.Integridade.Mensagem(this.Conexao, pOperacao, "NF-e", pNumero, lCancelado, (int)Types.Enums.TipoDocumento.NFe,
                pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie);
        }
    }
}
