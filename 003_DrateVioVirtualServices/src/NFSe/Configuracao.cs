using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.NFSe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.NFSe.Enums;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Ambiente = DrateVio.Virtual.Types.Enums.Ambiente;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// Holds one branch's settings for one integrator. Carregar fills them, and they hold nothing
    /// useful before it runs. GeraHashMD5 and the export folders both depend on values set there.
    /// </summary>
    class Configuracao
    {
        public DiretorioExportacao DiretorioExportacao { get { return diretorioExportacao; } set { diretorioExportacao = value; } }
        #region [ Propriedades ]
        private PelvivioConnection conexao;
        private DiretorioExportacao diretorioExportacao = new DiretorioExportacao();
        #endregion

        #region [ Construtores ]
        public Configuracao(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }
        #endregion

        #region [ Propriedades Públicas ]
        /// <summary>
        /// Url para a integração de NFSe utilizando a empresa G2KA
        /// </summary>
        public String UrlIntegracaoG2KA { get; set; }
        public String UrlPrintG2KA { get; set; }
        public String DiretorioRetornoG2KA { get; set; }
        public Int32 CodigoEmitenteG2KA { get; set; }

        /// <summary>
        /// Url para a intregração de NFSe utilizando a empresa MIGRATE
        /// </summary>
        public String UrlProducaoMigrate { get; set; }
        public String UrlHomologacaoMigrate { get; set; }

        /// <summary>
        /// Chave utilizada para criptografar os dados sensíveis da requisição.
        /// </summary>
        public String ChaveParceiro_PK { get; set; }
        /// <summary>
        /// Chave de comunicação. Ela é obtida para cada empresa cadastrada na integradora.
        /// </summary>
        public String ChaveComunicacao_CK { get; set; }

        public String CNPJ_Emissor { get; set; }
        /// <summary>
        /// Grupo da filial que está emitindo o documento.
        /// </summary>
        public Int32 Grupo { get; set; }
        /// <summary>
        /// Empresa da filial que está emitindo o documento.
        /// </summary>
        public Int32 Empresa { get; set; }
        /// <summary>
        /// Filial que está emitindo o documento.
        /// </summary>
        public Int32 Filial { get; set; }
        /// <summary>
        /// Unidade da filial que está emitindo o documento.
        /// </summary>
        public Int32 Unidade { get; set; }
        /// <summary>
        /// Ambiente de emissão. Se ela estiver em Produção, toda emissão será enviada para o webservice de produção da Integradora.
        /// </summary>
        public Ambiente AmbienteEmissao { get; set; }
        public Int32 DiferenciadorNumeroPadrao { get; set; }
        #endregion

        #region [ Métodos ]
        /// <summary>
        /// Carrega as configurações presentas no App.config e nas tabelas do dratevio.
        /// </summary>
        /// <param name="pGrupo">Grupo do Documento</param>
        /// <param name="pEmpresa">Empresa do Documento</param>
        /// <param name="pFilial">Filial do Documento</param>
        /// <param name="pUnidade">Unidade do Documento</param>
        /// <param name="pIntegradora">Qual a integradora que será utilizada.</param>
        /// <param name="pExportacaoDocumentos">Parâmetro para indicar que está exportando documentos emitidos.</param>
        public void Carregar(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Integradora pIntegradora, Boolean pExportacaoDocumentos=false)
        {
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            // Defaults to homology. Only the Invoicy export path or the unit parameter read below
            // replaces this value.
            this.AmbienteEmissao = Ambiente.Homologacao;

            /*/
            [Vinculo:Grupo:Empresa]
            Filial F01 >> Cobrança Serviço - NFS-e
            /*/

            Types.Cadastro_Vinculo_Parametro vCadastro_Vinculo_Parametro;
            Types.Filial_Parametro vFilial_Parametro;
            String LogCaption;
            #region [ Configuração Gerais ]

            using (Types.Filial filial = new BLL.Filial().Select(pGrupo, pEmpresa, pFilial))
            {
                CNPJ_Emissor = filial.Cnpj;
            }
            UrlIntegracaoG2KA = System.Configuration.ConfigurationManager.AppSettings["UrlIntegracaoG2KA"];
            UrlPrintG2KA = System.Configuration.ConfigurationManager.AppSettings["UrlPrintG2KA"];
            // Exporting issued documents through Invoicy forces production and uses fixed export
            // endpoints instead of the App.config ones. It skips the unit parameter read, so
            // DiferenciadorNumeroPadrao keeps its default of 0 here.
            if( pExportacaoDocumentos && pIntegradora == Integradora.Invoicy) {
                this.AmbienteEmissao = Ambiente.Producao;
                UrlProducaoMigrate = "https://consulta.invoicy.com.br/aexportardocumentos.aspx?wsdl";
                UrlHomologacaoMigrate = "https://consultahomolog.invoicy.com.br/aexportardocumentos.aspx?wsdl";
            } else {
                UrlProducaoMigrate = System.Configuration.ConfigurationManager.AppSettings["UrlProducaoMigrate"];
                UrlHomologacaoMigrate = System.Configuration.ConfigurationManager.AppSettings["UrlHomologacaoMigrate"];

                using (BLL.Unidade_Parametro vUnidade_Parametro = new BLL.Unidade_Parametro(conexao))
                {
                    // Only the two listed columns are loaded, so other members of the returned row
                    // are not filled.
                    Types.Unidade_Parametro vUnidade_Parametro1 = vUnidade_Parametro.AddColumn(Columns.Unidade_Parametro.DiferenciadorNumeroPadrao)
                                                                                   .AddColumn(Columns.Unidade_Parametro.EmitirDocumentoEletronico)
                                                                                   .Select(this.Grupo, this.Empresa, this.Filial, this.Unidade, 10);

                    // A missing differentiator is treated as 0.
                    this.DiferenciadorNumeroPadrao = vUnidade_Parametro1.DiferenciadorNumeroPadrao == null ? 0 : vUnidade_Parametro1.DiferenciadorNumeroPadrao.Value;
                    // The stored value's text must be the name of an Ambiente member, otherwise
                    // Enum.Parse throws and loading stops.
                    this.AmbienteEmissao = (Ambiente)Enum.Parse(typeof(Ambiente), vUnidade_Parametro1.EmitirDocumentoEletronico.ToString());
                }
            }

            using (BLL.Filial_Configuracao vFilial_Configuracao = new BLL.Filial_Configuracao(conexao))
            {

                Types.Filial_Configuracao vFilial_Configuracao1 = vFilial_Configuracao.AddColumn(Columns.Filial_Configuracao.DiretorioRetornoNFSe).Select(pGrupo, pEmpresa, pFilial);
                // An empty or nonexistent return folder is fatal only for G2KA. Other integrators
                // keep whatever value is stored, even an empty one.
                if (String.IsNullOrEmpty(vFilial_Configuracao1.DiretorioRetornoNFSe) || !Directory.Exists(vFilial_Configuracao1.DiretorioRetornoNFSe))
                {
                    if (pIntegradora == Integradora.G2KA)
                    {
                        throw new Exception("Diretório de retorno de NFSe não informado nas Configurações da Filial.");
                    }
                }
                DiretorioRetornoG2KA = vFilial_Configuracao1.DiretorioRetornoNFSe;
            }
            if (pIntegradora == Integradora.G2KA)
            {
                // The emitter code is loaded only for G2KA and stays 0 for other integrators.
                CodigoEmitenteG2KA = DrateVio.Virtual.BLL.NFSe.G2KA.PegarCodigoEmitente(conexao, pGrupo, pEmpresa, pFilial);
            }
            #endregion

            #region [ Vinculos ]

            // The link parameter is looked up by group, company, a fixed registration number and
            // the NFS-e link type. It is read for every integrator, though only the Invoicy branch
            // uses it.
            vCadastro_Vinculo_Parametro = new BLL.Cadastro_Vinculo_Parametro(conexao).AddColumn(Columns.Cadastro_Vinculo_Parametro.ChaveComunicacaoNotaFiscalEletronicaServico)
                                                                                  .Select(pGrupo, pEmpresa, "06354976000149", ParametroVinculo.Cobrança_Serv___NFS_e);
            vFilial_Parametro = new BLL.Filial_Parametro(conexao).AddColumn(Columns.Filial_Parametro.Chavecomunicacaonfse)
                                                             .Select(pGrupo, pEmpresa, pFilial, ParametroFilial.NFSe);

            // Key precedence: the branch parameter wins, and the link parameter is the fallback.
            // If both are empty, loading throws. For G2KA the communication key is never set and
            // stays null.
            if (pIntegradora == Integradora.Invoicy)
            {
                if (String.IsNullOrEmpty( vFilial_Parametro.Chavecomunicacaonfse))
                {
                    if (String.IsNullOrEmpty(vCadastro_Vinculo_Parametro.ChaveComunicacaoNotaFiscalEletronicaServico))
                    {
                        throw new Exception("Chave de comunicação da empresa não informada no vinculo da integradora NFS-e.");
                    }
                    this.ChaveComunicacao_CK = vCadastro_Vinculo_Parametro.ChaveComunicacaoNotaFiscalEletronicaServico;
                }
                else
                {
                    this.ChaveComunicacao_CK = vFilial_Parametro.Chavecomunicacaonfse;
                }
            }
            // The log records only whether a key exists, never its value.
            LogCaption = string.Format("DrateVio.EDIWS.{0} ({1})", "NFSe.Configurações", "Chave Comunicação: " + (String.IsNullOrEmpty(ChaveComunicacao_CK) ? "não informada" : "informada"));
            LogProvider.LogAtual.AddMensagem(LogCaption, TipoMensagemLog.Informacao);



            #endregion

            #region [ Solicitação ]

            // The partner key is the same fixed value for every branch and integrator.
            this.ChaveParceiro_PK = "CHAVE_PARCEIRO_PLACEHOLDER";

            // For an integrator other than G2KA or Invoicy these stay empty, so every folder below
            // becomes a relative path such as "retsai\Grupo-...".
            String vDiretorioxml = "", vDiretoriopdf = "";
            if (pIntegradora == Integradora.G2KA)
            {
                vDiretorioxml = Path.Combine(OpenAccess.Ambiente.AppDirectory.FullName, "NFSe\\G2KA\\Xml");
                vDiretoriopdf = Path.Combine(OpenAccess.Ambiente.AppDirectory.FullName, "NFSe\\G2KA\\Pdf");
            }
            else if (pIntegradora == Integradora.Invoicy)
            {
                vDiretorioxml = Path.Combine(OpenAccess.Ambiente.AppDirectory.FullName, "NFSe\\MIGRATE\\Xml");
                vDiretoriopdf = Path.Combine(OpenAccess.Ambiente.AppDirectory.FullName, "NFSe\\MIGRATE\\Pdf");
            }
            //Foi deixado fixo na pasta todos os diretórios criados pelos anos, meses e dias.
            //Pois o mesmo causa instabilidade no processamento para billings que contêm muitos registros.
            String vData = String.Format(@"Grupo-{0}\Empresa-{1}\Filial-{2}\{3}\{4}\{5}\",
                                            pGrupo.ToString().LPad(2, '0'),
                                            pEmpresa.ToString().LPad(2, '0'),
                                            pFilial.ToString().LPad(2, '0'),
                                            DateTime.Now.ToString("yyyy"),
                                            DateTime.Now.ToString("MM"),
                                            DateTime.Now.ToString("dd"));

            // These are only path strings. VerificaDiretorios creates just the DANFSe folder, so
            // the dated XML folders must be created by whoever writes into them.
            this.diretorioExportacao.RetornoEmissao = Path.Combine(vDiretorioxml, Path.Combine("retsai", vData));
            this.diretorioExportacao.RetornoEnvio = Path.Combine(vDiretorioxml, Path.Combine("retEnvio", vData));
            this.diretorioExportacao.RetornoCancelamento = Path.Combine(vDiretorioxml, Path.Combine("retcanc", vData));
            this.diretorioExportacao.SolicitacaoEmissao = Path.Combine(vDiretorioxml, Path.Combine("envio", vData));
            this.diretorioExportacao.SolicitacaoCancelamento = Path.Combine(vDiretorioxml, Path.Combine("soliccanc", vData));
            this.diretorioExportacao.SolicitacaoConsulta = Path.Combine(vDiretorioxml, Path.Combine("consulta", vData));
            this.diretorioExportacao.RetornoConsulta = Path.Combine(vDiretorioxml, Path.Combine("retconsulta", vData));
            // PDFs are not split by branch or date. Every branch using the same integrator shares
            // this folder, so file names must be unique across branches.
            this.diretorioExportacao.DANFSe = Path.Combine(vDiretoriopdf, "DANFSe");
            // Runs last because it needs the DANFSe path set just above.
            VerificaDiretorios();
            #endregion

        }

        #region [ Métodos auxiliares ]
        /// <summary>
        /// Creates only the DANFSe folder, parents included. Calling it again when the folder
        /// exists does nothing.
        /// </summary>
        public void VerificaDiretorios()
        {
            if (!Directory.Exists(diretorioExportacao.DANFSe))
            {
                Directory.CreateDirectory(diretorioExportacao.DANFSe);
            }
        }

        /// <summary>
        /// Returns the MD5 of the communication key followed by the trimmed text, as 32 lowercase
        /// hex characters. It must run after Carregar. A null key is concatenated as empty, and
        /// null text throws.
        /// </summary>
        public String GeraHashMD5(String texto)
        {
            using (MD5 md5 = MD5.Create())
            {
                Byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(this.ChaveComunicacao_CK + texto.Trim());
                Byte[] hash = md5.ComputeHash(inputBytes);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Desserializa um conteúdo xml.
        /// </summary>
        /// <typeparam name="T">Tipo para a desserialização e retorno do método.</typeparam>
        /// <param name="pXml">Conteúdo xml que será desserializado.</param>
        /// <returns>Retorna um objeto com o tipo declarado no primeiro parâmetro.</returns>
        public static T DeSerialize<T>(string pXml)
        {
            // The XML root must match what XmlSerializer expects for T, otherwise Deserialize
            // throws InvalidOperationException.
            var stringReader = new System.IO.StringReader(pXml);
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stringReader);
        }

        /// <summary>
        /// Serializa um objeto passado por parâmetro.
        /// </summary>
        /// <param name="pObject">Objeto que será serializado.</param>
        public static String Serialize(Object pObject)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            XmlSerializer xmlSerializer = new XmlSerializer(pObject.GetType());
            // Mapping the empty prefix to the empty namespace stops the serializer from adding its
            // default xsi and xsd declarations.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            // Because the writer targets a StringBuilder, the declaration written reports UTF-16
            // whatever Encoding is set here.
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings()
            {
                OmitXmlDeclaration = false,
                Indent = true,
                Encoding = Encoding.UTF8
            };
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stringBuilder, settings))
            {
                xmlSerializer.Serialize(writer, pObject, ns);
                return stringBuilder.ToString();
            }
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Folder paths for each kind of request and response file. Configuracao.Carregar fills them
    /// per branch, integrator and day.
    /// </summary>
    public class DiretorioExportacao
    {
        #region [ Properties ]
        /// <summary>
        /// Diretório para salvar os XML de solicitacao de emissão de NFSe.
        /// </summary>
        public String SolicitacaoEmissao { get; set; }
        /// <summary>
        /// Diretório para salvar os XML do retorno da emissão de NFSe.
        /// </summary>
        public String RetornoEmissao { get; set; }
        /// <summary>
        /// Diretório para salvar os XML do retorno do envio do NFSe para a prefeitura.
        /// </summary>
        public String RetornoEnvio { get; set; }
        /// <summary>
        /// Diretório para salvar os XML de solicitacao de cancelamento de NFSe.
        /// </summary>
        public String SolicitacaoCancelamento { get; set; }
        /// <summary>
        /// Diretório para salvar os XML do retorno do cancelamento de NFSe.
        /// </summary>
        public String RetornoCancelamento { get; set; }
        /// <summary>
        /// Diretório para salvar os XML de solicitacao de consulta de NFSe.
        /// </summary>
        public String SolicitacaoConsulta { get; set; }
        /// <summary>
        /// Diretório para salvar os XML do retorno da consulta de NFSe.
        /// </summary>
        public String RetornoConsulta { get; set; }
        /// <summary>
        /// Diretório para salvar os DANFSe gerados no formato PDF ou HTML.
        /// </summary>
        public String DANFSe { get; set; }
        #endregion
    }
}
