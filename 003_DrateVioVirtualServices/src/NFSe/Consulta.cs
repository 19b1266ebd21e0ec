/*
 * Routes NFS-e query operations to a class for one integrator. These operations are exporting the
 * DANFSe PDF to disk, returning its bytes or memo text, and fetching the XML sent to the city hall
 * or to the integrator. Consulta chooses the integrator in each method, builds a fresh integrator
 * object for the requested group, company, branch and unit, and forwards the same arguments.
 * G2KA_Consulta loads a Configuracao in its constructor, and its methods depend on the
 * print-service URL, emitter code and export directories set by that load. The methods also look
 * up the RPS key of the stored invoice, and most of them then call the G2KA print web service with
 * that key.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.NFSe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using DrateVio.Virtual.Util;
using System;
using System.IO;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// Each public method follows one pattern: pick the integrator, construct the matching query
    /// object, delegate, and return its result unchanged. Nothing is cached between calls, so every
    /// call repeats the configuration work that the chosen class does when it is constructed.
    /// </summary>
    public class Consulta
    {
        #region [ Contrutores ]
        /// <summary>
        /// Connection passed on to every integrator object that the methods below construct.
        /// </summary>
        private PelvivioConnection conexao;
        private Configuracao configuracao;
        /// <summary>
        /// Construtor padrão do objeto.
        /// </summary>
        /// <param name="pConexao">Conexão utilizada na consulta</param>
        public Consulta(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }
        #endregion

        #region [ Métodos ]
        public RetornoNFSe ExportarDANFSe(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            RetornoNFSe vRetorno = new RetornoNFSe();
            // The integrator is fixed here rather than taken from a parameter, so the switch
            // enters the Invoicy case and the G2KA branch runs only if this assignment changes. An
            // enum value with no case reaches default and throws NotImplementedException; the
            // message holds the method name and the enum's description.
            Integradora vIntegradora = Integradora.Invoicy;
            switch (vIntegradora)
            {
                case Integradora.G2KA: //G2KA
                    // Constructing G2KA_Consulta loads its configuration, which can throw before
                    // ExportarDANFSe runs, for example when the branch's NFS-e return directory is
                    // missing. Such an exception is not turned into a RetornoNFSe here and reaches
                    // the caller.
                    DrateVio.Virtual.Services.NFSe.G2KA_Consulta g2kaConsulta = new G2KA_Consulta(conexao, pGrupo, pEmpresa, pFilial,pUnidade);
                    vRetorno = g2kaConsulta.ExportarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                    break;
                case Integradora.Invoicy: //Migrate
                    DrateVio.Virtual.Services.NFSe.MIGRATE_Consulta migrateConsulta = new MIGRATE_Consulta(conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                    vRetorno = migrateConsulta.ExportarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                    break;
                default:
                    throw new NotImplementedException(String.Format("Método \"ExportarDANFSe\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));
            }
            return vRetorno;
        }

        /// <summary>
        /// Same dispatch as ExportarDANFSe, but the result is the memo text produced by the
        /// integrator class instead of a RetornoNFSe.
        /// </summary>
        public String GerarDANFSeMemo(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            String vNFSeMemo = "";
            Integradora vIntegradora = Integradora.Invoicy;
            switch (vIntegradora)
            {
                case Integradora.G2KA: //G2KA
                    DrateVio.Virtual.Services.NFSe.G2KA_Consulta g2kaConsulta = new G2KA_Consulta(conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                    vNFSeMemo = g2kaConsulta.GerarDANFSeMemo(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                    break;
                case Integradora.Invoicy: //Migrate
                    DrateVio.Virtual.Services.NFSe.MIGRATE_Consulta migrateConsulta = new MIGRATE_Consulta(conexao,pGrupo,pEmpresa,pFilial,pUnidade);
                    vNFSeMemo = migrateConsulta.GerarDANFSeMemo(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                    break;
                default:
                    throw new NotImplementedException(String.Format("Método \"GerarDANFSeMemo\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));

            }
            return vNFSeMemo;
        }

        /// <summary>
        /// Gera o DANFSe como Byte[].
        /// </summary>
        public Byte[] GerarDANFSe(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            Byte[] vDanfseBytes =  null;
            Integradora vIntegradora = Integradora.Invoicy;

            // With the integrator fixed to Invoicy, the G2KA case is not reached, so the result is
            // whatever MIGRATE_Consulta.GerarDANFSe returns.
            switch (vIntegradora)
            {
                case Integradora.G2KA: //G2KA
                DrateVio.Virtual.Services.NFSe.G2KA_Consulta g2kaConsulta = new G2KA_Consulta(conexao,pGrupo,pEmpresa,pFilial, pUnidade);
                    vDanfseBytes = g2kaConsulta.GerarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                    break;
                case Integradora.Invoicy: //Migrate
                    DrateVio.Virtual.Services.NFSe.MIGRATE_Consulta migrateConsulta = new MIGRATE_Consulta(conexao,pGrupo,pEmpresa,pFilial,pUnidade);
                    vDanfseBytes = migrateConsulta.GerarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                    break;
                default:
                    throw new NotImplementedException(String.Format("Método \"GerarDANFSe\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));
            }
            return vDanfseBytes;

        }


        public String PegarXmlEnvioPrefeitura(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            String vXmlEnvioPrefeitura = "";
            Integradora vIntegradora = Integradora.Invoicy;
            switch (vIntegradora)
            {
                case Integradora.G2KA: //G2KA
                    DrateVio.Virtual.Services.NFSe.G2KA_Consulta g2kaConsulta = new G2KA_Consulta(conexao, pGrupo, pEmpresa,pFilial,pUnidade);
                    vXmlEnvioPrefeitura = g2kaConsulta.PegarXmlEnvioPrefeitura(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                    break;
                case Integradora.Invoicy: //Migrate
                    DrateVio.Virtual.Services.NFSe.MIGRATE_Consulta migrateConsulta = new MIGRATE_Consulta(conexao, pGrupo, pEmpresa, pFilial, pUnidade);
                    vXmlEnvioPrefeitura = migrateConsulta.PegarXmlEnvioPrefeitura(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                    break;
                default:
                    throw new NotImplementedException(String.Format("Método \"PegarXmlEnvioPrefeitura\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));
            }
            return vXmlEnvioPrefeitura;
        }

        /// <summary>
        /// Only G2KA has a case in this switch. With the integrator fixed to Invoicy above, control
        /// reaches default and throws NotImplementedException. On the G2KA path the unit is passed
        /// as 1, because this lookup has no unit parameter and the constructor requires one.
        /// </summary>
        public String PegarXmlEnvioPrefeituraPorChaveRPS(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, String pChaveRPS)
        {
            String vXmlEnvioPrefeitura = "";
            Integradora vIntegradora = Integradora.Invoicy;
            switch (vIntegradora)
            {
                case Integradora.G2KA: //G2KA
                    DrateVio.Virtual.Services.NFSe.G2KA_Consulta g2kaConsulta = new G2KA_Consulta(conexao, pGrupo, pEmpresa,pFilial,1);
                    vXmlEnvioPrefeitura = g2kaConsulta.PegarXmlEnvioPrefeituraPorChaveRPS(pGrupo, pEmpresa, pFilial, pChaveRPS);

                    break;
                default:
                    throw new NotImplementedException(String.Format("Método \"PegarXmlEnvioPrefeituraPorChaveRPS\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));
            }
            return vXmlEnvioPrefeitura;
        }

        /// <summary>
        /// Método que busca o XML realizado por uma Invoicy.
        /// </summary>
        public String PegarXmlEnvioIntegracao(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            String vXmlEnvioPrefeitura = "";
            Integradora vIntegradora = Integradora.Invoicy;
            switch (vIntegradora)
            {
                case Integradora.G2KA: //G2KA
                    DrateVio.Virtual.Services.NFSe.G2KA_Consulta g2kaConsulta = new G2KA_Consulta(conexao,pGrupo,pEmpresa,pFilial,pUnidade);
                    vXmlEnvioPrefeitura = g2kaConsulta.PegarXmlEnvioIntegracao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);

                    break;
                case Integradora.Invoicy: //Migrate
                    DrateVio.Virtual.Services.NFSe.MIGRATE_Consulta migrateConsulta = new MIGRATE_Consulta( conexao,pGrupo,pEmpresa,pFilial,pUnidade);
                    vXmlEnvioPrefeitura = migrateConsulta.PegarXmlEnvioIntegracao( pGrupo,  pEmpresa,  pFilial,  pUnidade,  pDiferenciadorNumero,  pSerie,  pNumero);
                    break;
                default:
                    throw new NotImplementedException(String.Format("Método \"PegarXmlEnvioIntegracao\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));
            }
            return vXmlEnvioPrefeitura;
        }
        #endregion
    }

    /// <summary>
    /// Carries out queries against G2KA. The invoice's keys are read through NotaFiscalServico, and
    /// the document or the XML it sent is requested from the G2KA print service. Only
    /// PegarXmlEnvioIntegracao reads stored XML instead of calling the service.
    /// </summary>
    public class G2KA_Consulta
    {
        #region [ Propriedades ]
        private PelvivioConnection conexao;
        private Configuracao configuracao;
        #endregion

        #region [ Construtores ]

        /// <summary>
        /// Runs Configuracao.Carregar for G2KA with exportation off, so the issuing environment
        /// comes from the unit parameters. The load throws if the branch's return directory is
        /// empty or missing, looks up the G2KA emitter code, and creates the DANFSe directory under
        /// the application folder if it is absent. Every method below relies on UrlPrintG2KA,
        /// CodigoEmitenteG2KA or DiretorioExportacao being set by this call.
        /// </summary>
        public G2KA_Consulta(PelvivioConnection pConexao,Int32 pGrupo, Int32 pEmpresa, Int32 pFilial,Int32 pUnidade)
        {
            this.conexao = pConexao;
            this.configuracao = new Configuracao(pConexao);
            this.configuracao.Carregar(pGrupo, pEmpresa, pFilial,pUnidade, Integradora.G2KA);
        }
        #endregion

        #region [ Métodos ]
        /// <summary>
        /// Busca no webservice da G2KA os bytes que representam o PDF da NFS-e e grava o arquivo em disco.
        /// </summary>
        /// <param name="pGrupo">Número do grupo</param>
        /// <param name="pEmpresa">Número da empresa</param>
        /// <param name="pFilial">Número da filial</param>
        /// <param name="pUnidade">Número da unidade</param>
        /// <param name="pDiferenciadorNumero">Número de diferenciação</param>
        /// <param name="pSerie">Série do documento</param>
        /// <param name="pNumero">Número da NFSe</param>
        public RetornoNFSe ExportarDANFSe(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            // Identifying fields are filled before the try, so the caller gets them back even when
            // the export fails.
            RetornoNFSe vRetorno = new RetornoNFSe()
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero,
                Serie = pSerie,
                NumeroSequencia = pNumero,
                TipoDocumento = TipoDocumento.NFSe
            };

            // Any failure inside, including the two missing-key checks below, is caught and
            // reported only through Mensagem. SituacaoProcessamento is set to Sucesso only after
            // the file has been written.
            try
            {
                using (DrateVio.Virtual.BLL.NFSe.NotaFiscalServico nf = new DrateVio.Virtual.BLL.NFSe.NotaFiscalServico(conexao))
                {
                    // The RPS key identifies the document to the print service; the access key is
                    // used only to name the output file.
                    String vChaveRPS = nf.PegarChaveRPS(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                    String vChaveDANFSe = nf.PegarChaveAcessoNFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);

                    if (String.IsNullOrEmpty(vChaveRPS)) { throw new Exception("Chave do RPS não localizada."); }
                    if (String.IsNullOrEmpty(vChaveDANFSe)) { throw new Exception("Chave de Acesso do NFS-e não localizada."); }
                    // For an access key K, the file is DANFSe-K.pdf directly inside the DANFSe
                    // directory, with none of the group, company, branch or date subfolders used
                    // for the XML directories.
                    String vNomeArquivo = Path.Combine(this.configuracao.DiretorioExportacao.DANFSe, "DANFSe-" + vChaveDANFSe + ".pdf");
                    using (DrateVio.Virtual.Services.WS.NFSe.G2KA.Print.PrintWSService vWSPrint = new DrateVio.Virtual.Services.WS.NFSe.G2KA.Print.PrintWSService())
                    {
                        vWSPrint.Url = this.configuracao.UrlPrintG2KA;
                        Byte[] vBytes = vWSPrint.visualizarDocumento(vChaveRPS, this.configuracao.CodigoEmitenteG2KA, true, DrateVio.Virtual.Services.WS.NFSe.G2KA.Print.printMode.TODOS, true);
                        // FileMode.Create replaces an existing file of the same name, so exporting
                        // the same invoice again overwrites the previous PDF.
                        FileStream vstream = new FileStream(vNomeArquivo, FileMode.Create);
                        vstream.Write(vBytes, 0, vBytes.Length);
                        vstream.Close();
                    }
                    vRetorno.CaminhoDANFSe = vNomeArquivo;
                }
                vRetorno.Mensagem = "Arquivo PDF Gerado Com Sucesso.";
                vRetorno.SituacaoProcessamento = SituacaoProcessamento.Sucesso;
            }
            catch (Exception ex)
            {
                // The message and the inner exception are joined by a tab; when there is no inner
                // exception, nothing follows the tab.
                vRetorno.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
            }
            return vRetorno;
        }

        /// <summary>
        /// Método que gera DANFSe como Memo a partir de uma NFS-e.
        /// </summary>
        /// <param name="pGrupo">Número do grupo</param>
        /// <param name="pEmpresa">Número da empresa</param>
        /// <param name="pFilial">Número da filial</param>
        /// <param name="pUnidade">Número da unidade</param>
        /// <param name="pDiferenciadorNumero">Número de diferenciação</param>
        /// <param name="pSerie">Série do documento</param>
        /// <param name="pNumero">Número da NFS-e</param>
        /// <returns>String que contém os dados do PDF gerado a partir da NFS-e em Binary.</returns>
        public String GerarDANFSeMemo(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            // Nothing here catches exceptions, so web-service or database failures reach the
            // caller, unlike in ExportarDANFSe. The byte array from GerarDANFSe is handed to
            // FileHelper.ReadTextFile to produce the returned string.
            return FileHelper.ReadTextFile(GerarDANFSe(pGrupo, pEmpresa, pFilial,  pUnidade, pDiferenciadorNumero, pSerie,  pNumero));
        }
        /// <summary>
        /// Método que busca o PDF da NFS-e como Byte[].
        /// </summary>
        /// <param name="pGrupo">Número do grupo</param>
        /// <param name="pEmpresa">Número da empresa</param>
        /// <param name="pFilial">Número da filial</param>
        /// <param name="pUnidade">Número da Unidade</param>
        /// <param name="pDiferenciadorNumero">Número de diferenciação</param>
        /// <param name="pSerie">Série do documento</param>
        /// <param name="pNumero">Número da NFS-e</param>
        /// <returns>Retornar os Bytes do PDF gerado.</returns>
        public Byte[] GerarDANFSe(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade,  Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            using (DrateVio.Virtual.BLL.NFSe.NotaFiscalServico nf = new DrateVio.Virtual.BLL.NFSe.NotaFiscalServico(conexao))
            {
                // Unlike ExportarDANFSe, the key is not checked here, so a null or empty RPS key
                // is sent to the print service as it is. The PDF is returned in memory and no file
                // is written.
                String vChaveRPS = nf.PegarChaveRPS(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);

                using (DrateVio.Virtual.Services.WS.NFSe.G2KA.Print.PrintWSService vWSPrint = new DrateVio.Virtual.Services.WS.NFSe.G2KA.Print.PrintWSService())
                {
                    vWSPrint.Url = this.configuracao.UrlPrintG2KA;
                    // Returning from inside both using blocks still disposes the service proxy and
                    // the NotaFiscalServico object.
                    return vWSPrint.visualizarDocumento(vChaveRPS, this.configuracao.CodigoEmitenteG2KA, true, DrateVio.Virtual.Services.WS.NFSe.G2KA.Print.printMode.TODOS, true);
                }
            }
        }

        /// <summary>
        /// Busca o XML da requisição de envio realizada pelo Dratevio para a prefeitura.
        /// </summary>
        /// <param name="pGrupo">Número do grupo</param>
        /// <param name="pEmpresa">Número da empresa</param>
        /// <param name="pFilial">Número da filial</param>
        /// <param name="pUnidade">Número da unidade</param>
        /// <param name="pDiferenciadorNumero">Número de diferenciação</param>
        /// <param name="pSerie">Série do documento</param>
        /// <param name="pNumero">Número da NFSe</param>
        /// <returns>String que representa o XML a ser enviado para a G2KA</returns>
        public String PegarXmlEnvioPrefeitura(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            String vXML = null;
            using (DrateVio.Virtual.BLL.NFSe.NotaFiscalServico nf = new DrateVio.Virtual.BLL.NFSe.NotaFiscalServico(conexao))
            {
                // Group, company, branch, unit, differentiator, series and number are used only to
                // find the RPS key; the XML request is made with the key alone.
                String vChaveRPS = nf.PegarChaveRPS(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                vXML = this.PegarXmlEnvioPrefeituraPorChaveRPS(pGrupo, pEmpresa, pFilial, vChaveRPS);
            }
            return vXML;
        }

        /// <summary>
        /// Busca o XML da requisição de envio realizada pelo Dratevio para a prefeitura.
        /// </summary>
        /// <param name="pGrupo">Número do grupo</param>
        /// <param name="pEmpresa">Número da empresa</param>
        /// <param name="pFilial">Número da filial</param>
        /// <param name="pChaveRPS">Chave RPS gerada no envio para a G2KA.</param>
        /// <returns>String que representa o XML a ser enviado para a G2KA</returns>
        public String PegarXmlEnvioPrefeituraPorChaveRPS(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, String pChaveRPS)
        {
            String vXML = null;
            using (DrateVio.Virtual.Services.WS.NFSe.G2KA.Print.PrintWSService vWSPrint = new DrateVio.Virtual.Services.WS.NFSe.G2KA.Print.PrintWSService())
            {
                vWSPrint.Url = this.configuracao.UrlPrintG2KA;
                // getDadosEnvio returns an object whose data member holds the XML bytes. Group,
                // company and branch do not enter the request; the emitter code comes from the
                // configuration loaded at construction.
                MemoryStream read = new MemoryStream(vWSPrint.getDadosEnvio(pChaveRPS, this.configuracao.CodigoEmitenteG2KA, true).data);
                // StreamReader decodes the bytes as UTF-8 unless a byte-order mark indicates
                // another encoding.
                StreamReader sr = new StreamReader(read);
                vXML = sr.ReadToEnd();
                sr.Close();
                read.Close();
            }
            return vXML;
        }

        public String PegarXmlEnvioIntegracao(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            // Unlike the other methods, this one does not call the G2KA service. It reads the
            // stored request XML through NotaFiscalServico_ArquivoNFSe and returns its OuterXml,
            // so the configured URLs and emitter code play no part.
            return NotaFiscalServico_ArquivoNFSe.PegarXmlEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero).OuterXml;
        }
        #endregion
    }



}
