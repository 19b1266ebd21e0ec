/*
 * Groups internal maintenance operations: importing country, state and city codes from EDI files
 * at fixed paths under the site root, importing schema tags into the correction table for CT-e or
 * MDF-e, validating a DIME/SC file, and listing installed certificates. The importers use the
 * "default" connection from LoadFromConfig. Unlike the other services, this class never registers
 * the connection as the shared default. Results are plain strings or return objects, and only
 * ImportarCorrecoes catches exceptions.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Interno.ImpCodigos;
using System;
using System.Web.Services;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for Interno
    /// </summary>
    [WebService(Namespace = "http://www.dratevio.example/ediws", Name = "Interno", Description = "Web Service de uso geral.")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Interno : System.Web.Services.WebService
    {
        /// <summary>
        /// Metodo para carregar as configurações do database
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            // Calls LoadFromConfig rather than the LoadFromConfigOrDefault used by the other
            // services.
            return PelvivioConnection.LoadFromConfig("default", @"Interno\Log");
        }

        [WebMethod(Description = "Faz a importação de códigos e abreviações de países através de EDI. O arquivo precisa estar no diretorio ~Interno/ImpCodigos/EDI50_paises.txt")]
        public string ImportarPaises()
        {
            // Importar país usando EDI
            using (var import = new Pais(this.GetConnection()))
            {
                import.CaminhoArquivo = Server.MapPath("~/Interno/ImpCodigos/EDI50_paises.txt");
                // The importer is disposed when the using block ends, whether ImportarEDI returns
                // or throws, and its string result goes straight to the caller.
                return import.ImportarEDI();
            }
        }

        [WebMethod(Description = "Faz a importação de códigos de estados através de EDI. O arquivo precisa estar no diretorio ~Interno/ImpCodigos/EDI51_estados.txt")]
        public string ImportarEstados()
        {
            // Importar estados usando EDI
            using (var import = new Estado(this.GetConnection()))
            {
                import.CaminhoArquivo = Server.MapPath("~/Interno/ImpCodigos/EDI51_estados.txt");
                // Same flow as ImportarPaises, reading the states file.
                return import.ImportarEDI();
            }
        }

        [WebMethod(Description = "Faz a importação de códigos de munícipio através de EDI. O arquivo precisa estar no diretorio ~Interno/ImpCodigos/EDI52_cidades.txt")]
        public string ImportarCidades()
        {
            // Importar cidades usando EDI
            using (var import = new Cidade(this.GetConnection()))
            {
                import.CaminhoArquivo = Server.MapPath("~/Interno/ImpCodigos/EDI52_cidades.txt");
                // Same flow again, reading the cities file.
                return import.ImportarEDI();
            }
        }

        [WebMethod(Description = "Importa as tags do schema do documento eletrônico especificado na tabela de correções usadas na Carta de Correção. (Processado demorado)")]
        public string ImportarCorrecoes(int pTipoDocumento)
        {
            string caminhoXsd = null;
            string caminhoXml = null;

            // The integer is cast without a range check, so any value other than CTe or MDFe,
            // including undefined ones, falls to default.
            switch ((Documento)pTipoDocumento)
            {
                case Documento.CTe:
                    caminhoXsd = Server.MapPath("~/DrateVioVirtual2/CTe/Schema/cte_v2.00.xsd");
                    caminhoXml = Server.MapPath("~/DrateVioVirtual2/CTe/ImpSchemaSettings.xml");
                    break;

                case Documento.MDFe:
                    // caminhoXml stays null for MDF-e, so only CT-e passes a settings file to
                    // ImportarSchema.
                    caminhoXsd = Server.MapPath("~/DrateVioVirtual2/MDFe/Schema/mdfe_v1.00.xsd");
                    break;

                default:
                    // Thrown before the try, so an unsupported type reaches the caller as a SOAP
                    // fault rather than as the error string below.
                    throw new NotImplementedException(string.Format("Tipo de documento de código {0} não implementado para importação de correções.", pTipoDocumento));
            }
            
            try
            {
                // May take a long time, as the operation's description warns; the call blocks
                // until the import ends.
                new DrateVio.Virtual.BLL.Correcao(GetConnection()).ImportarSchema(pTipoDocumento, caminhoXsd, caminhoXml);
                
                return "Correções importadas com sucesso.";
            }
            catch (Exception e)
            {
                // When there is no inner exception, the second placeholder formats as empty,
                // leaving the message followed only by a tab.
                return string.Format("Erro ao tentar importar as correções: {0}\t{1}", e.Message, e.InnerException);
            }
        }

        [WebMethod(Description = "Faz a validação do arquivo da DIME/SC - Salvar o arquivo em /Interno/DIME/ como DIME.txt")]
        public DrateVio.Virtual.Types.Interno.RetornoWSDrateVio ValidarDimeSC()
        {
            string pathAquivo = Server.MapPath("~/Interno/DIME/DIME.txt");
            // Works from the mapped file path alone, and no database connection is opened.
            return new DrateVio.Virtual.Services.Interno.DimeSC().Validar(pathAquivo);
        }

        [WebMethod(Description = "Retorna uma lista com os certificados instalados na máquina.")]
        public System.Collections.Generic.List<DrateVio.Virtual.Types.Interno.Certificado> GetCertificados()
        {
            // Also needs no connection; the list comes entirely from Certificados.
            return new DrateVio.Virtual.Services.Interno.Certificados().GetCertificados();
        }
    }
}
