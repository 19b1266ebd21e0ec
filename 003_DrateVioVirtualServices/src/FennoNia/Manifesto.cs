/*
 * Prints manifests. A unit's unprinted manifests are listed from a given date and mapped to
 * DocumentoImpressao. Each is then turned into nine named report parameters and, once printed,
 * marked through BLL.Manifesto. The form name and author come from the unit's manifest parameters,
 * and whether PDFs are stored is read from the EDIWS web-service settings. Labels are not
 * supported.
 */
namespace DrateVio.Virtual.Services.FennoNia
{
    using System;
    using System.Collections.Generic;
    using DrateVio.Virtual.OpenAccess;
    using DrateVio.Virtual.Util.Structs.WebRPT;
    using BLL = DrateVio.Virtual.BLL;
    using Types = DrateVio.Virtual.Types;

    public class Manifesto : Documento
    {

        /// <summary>
        /// Type code 23 must match the code converte(Types.Manifesto) gives to listed documents.
        /// </summary>
        public Manifesto()
        {
            tipoDocumento = 23;
        }

        /// <summary>
        /// Logs every value, then returns the parameters in a fixed order. The names, with their
        /// exact casing, are what the report receives, and each value is the number as text.
        /// </summary>
        private List<Param> generateParameters(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie, int numeroSequenciaInicial, int numeroSequenciaFinal, int usuario)
        {
            this.Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} NumeroSequenciaInicial: {6} NumeroSequenciaFinal: {7} Usuario: {8}", grupo, empresa, filial, unidade, diferenciadorNumero, serie, numeroSequenciaInicial, numeroSequenciaFinal, usuario), TipoMensagemLog.Informacao);

            return new List<Param>(){                
                new Param() { Nome = "Grupo", Value = grupo.ToString() },
                new Param() { Nome = "Empresa", Value = empresa.ToString() },
                new Param() { Nome = "Filial", Value = filial.ToString() },
                new Param() { Nome = "Unidade", Value = unidade.ToString() },
                new Param() { Nome = "Diferenciadornumero", Value = diferenciadorNumero.ToString() },
                new Param() { Nome = "Serie", Value = serie.ToString() },
                new Param() { Nome = "Numeroinicial", Value = numeroSequenciaInicial.ToString() },
                new Param() { Nome = "Numerofinal", Value = numeroSequenciaFinal.ToString() },
                new Param() { Nome = "Codigousuario", Value = usuario.ToString() }
            };
        }

        /// <summary>
        /// Logs through this.Conexao but marks through pConexao. The manifest is identified by unit
        /// key, diferenciador, série and numeroInicial only. A null diferenciadorNumero or serie
        /// throws InvalidOperationException before anything is logged or marked.
        /// </summary>
        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            this.Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} Numero: {6} ", pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial), TipoMensagemLog.Informacao);
            new BLL.Manifesto().marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial);
        }

        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            this.Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.Informacao);
            // Both range ends are passed, so a request spanning 10 to 12 yields Numeroinicial 10
            // and Numerofinal 12. Manifests listed by this class have both ends equal.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
        }

        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            this.Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" + string.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ", pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe), TipoMensagemLog.Informacao);
            // Each returned manifest maps through converte with type 23 and emissaoEletronica 1.
            return new DocumentoImpressao().converte(new BLL.Manifesto().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }

        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpj, int pTipoDocumento)
        {
            var retorno = new ParametroImpressao();
            var parametro = new BLL.IxlaNor.Manifesto_Parametro(pConexao).Select(pGrupo, pEmpresa, pFilial, pUnidade);
            // With no row, the form name is null and the author defaults to 1, the same default
            // used when the row exists but has no author.
            if (parametro.HasRow)
            {
                retorno.nomeformulario = parametro.NomeFormulario;
                retorno.autorformulario = parametro.autorFormulario == null ? 1 : parametro.autorFormulario.Value;
            }
            else
            {
                retorno.nomeformulario = null;
                retorno.autorformulario = 1;
            }
            return retorno;
        }

        public override bool salvarPDF(PelvivioConnection pConexao)
        {
            // Creates the EDIWS maintenance service on the given connection and returns its
            // ArmazenarPDFManifesto setting.
            var serv = new DrateVio.Virtual.Services.Maintenance.EDIWS(pConexao, "EDIWS", "WebService", null);
            return serv.ArmazenarPDFManifesto;
        }

        public override IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject)
        {
            // Labels are not produced for this document type.
            throw new NotSupportedException();
        }
    }
}
