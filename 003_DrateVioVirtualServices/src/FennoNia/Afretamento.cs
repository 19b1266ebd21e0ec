/*
 * Supplies the charter-document (type 24) steps of the Documento printing flow as overrides of
 * that base class. buscaParametroImpressao reads the form name and form author from the per-unit
 * Afretamento_Parametro record. listaNaoImpresso fetches unprinted documents through
 * BLL.Afretamento and converts them to DocumentoImpressao items. geraParametros turns one such
 * item into the named report parameters, and marcaComoImpresso flags it as printed, also through
 * BLL.Afretamento. salvarPDF reads a PDF-storage flag from an EDIWS instance, and label parameters
 * are rejected outright.
 */
using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Structs.WebRPT;
using System.Linq;

using DrateVio.Virtual.Types.IxlaNor;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.IxlaNor;
using DrateVio.Virtual.Services.Maintenance;

namespace DrateVio.Virtual.Services.FennoNia
{
    /******************************************************************************************/
    public class Afretamento : Documento
    {

        /******************************************************************************************/
        public Afretamento() { tipoDocumento = 24; }

        /******************************************************************************************/
        private List<Param> generateParameters(
            int pGrupo
            , int pEmpresa
            , int pFilial
            , int pUnidade
            , int pDiferenciadorNumero
            , int pNumeroSequenciaInicial
            , int pNumeroSequenciaFinal
            , int pUsuario)
        {
            // The final sequence number appears in this debug line only; the list built below
            // carries just the initial number.
            this.Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + string.Format(
                "Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} NumeroSequenciaInicial: {5} NumeroSequenciaFinal: {6} Usuario: {7}"
                , pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumeroSequenciaInicial, pNumeroSequenciaFinal, pUsuario), TipoMensagemLog.Debug);

            // Eight string parameters are built. The initial sequence number goes under the name
            // Numero, TipoImpressao is always the literal Impressão, and the user id is sent as
            // UsuarioReimpressao.
            return new List<Param>()
            {
                new Param(){Nome = "Grupo", Value = pGrupo.ToString()},
                new Param(){Nome = "Empresa", Value = pEmpresa.ToString()},
                new Param(){Nome = "Filial", Value = pFilial.ToString()},
                new Param(){Nome = "Unidade", Value = pUnidade.ToString()},
                new Param(){Nome = "Diferenciadornumero", Value = pDiferenciadorNumero.ToString()},
                new Param(){Nome = "Numero", Value = pNumeroSequenciaInicial.ToString()},
                new Param(){Nome = "TipoImpressao", Value = "Impressão"},
                new Param(){Nome = "UsuarioReimpressao", Value = pUsuario.ToString()}
            };
        }

        /******************************************************************************************/
        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string cnpj, int pTipoDocumento)
        {
            ParametroImpressao param = new ParametroImpressao();
            // The parameter record is looked up by grupo, empresa, filial and unidade only; the
            // cnpj and pTipoDocumento arguments are not used in the lookup.
            var retorno = new DrateVio.Virtual.BLL.IxlaNor.Afretamento_Parametro(pConexao).Select(pGrupo, pEmpresa, pFilial, pUnidade);

            // The author defaults to 1 whether the row is missing or the row has a null author, so
            // autorformulario is never left unset. For example, a row with NomeFormulario "X" and
            // a null author yields ("X", 1), and no row yields (null, 1).
            if (retorno.HasRow)
            {
                param.nomeformulario = retorno.NomeFormulario;
                param.autorformulario = !retorno.autorFormulario.HasValue ? 1 : retorno.autorFormulario.Value;
            }
            else
            {
                param.nomeformulario = null;
                param.autorformulario = 1;
            }
            return param;
        }

        /******************************************************************************************/
        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            // diferenciadorNumero is nullable, and reading .Value throws InvalidOperationException
            // when it has no value, before anything is marked.
            this.Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + string.Format(
                "Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Numero: {5} "
                , pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.numeroInicial), TipoMensagemLog.Debug);

            // Only numeroInicial identifies the document here; numeroFinal is not passed on.
            new DrateVio.Virtual.BLL.Afretamento().marcaComoImpresso(
                pConexao
                , pObject.grupo
                , pObject.empresa
                , pObject.filial
                , pObject.unidade
                , pObject.diferenciadorNumero.Value
                , pObject.numeroInicial);
        }

        /******************************************************************************************/
        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            this.Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString() , TipoMensagemLog.Debug);

            // The same nullable rule applies: an item without diferenciadorNumero throws here
            // instead of producing parameters.
            return generateParameters(
                    pObject.grupo,
                    pObject.empresa,
                    pObject.filial,
                    pObject.unidade,
                    pObject.diferenciadorNumero.Value,
                    pObject.numeroInicial,
                    pObject.numeroFinal,
                    pObject.usuario);
        }

        /******************************************************************************************/
        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            this.Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" + string.Format(
                "Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ", pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe), TipoMensagemLog.Debug);

            // Rows from pApartirDe onward for the given unit come from BLL.Afretamento, and
            // DocumentoImpressao.converte maps them into the generic print items that
            // geraParametros and marcaComoImpresso later consume.
            return new DocumentoImpressao().converte(new DrateVio.Virtual.BLL.Afretamento().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }

        /******************************************************************************************/
        public override bool salvarPDF(PelvivioConnection pConexao)
        {
            // A new EDIWS is built on each call with the names "EDIWS" and "WebService", and only
            // its ArmazenarPDFAfretamento flag is returned.
            EDIWS wsEdi = new EDIWS(pConexao, "EDIWS", "WebService", null);
            return wsEdi.ArmazenarPDFAfretamento;
        }

        /// <summary>
        /// Any call throws NotSupportedException, whatever the item passed in.
        /// </summary>
        public override IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject)
        {
            // Labels are not produced for this document type.
            throw new NotSupportedException();
        }
    }
}
