/*
 * Queries the Invoicy integration web service for one NFSe number and pulls either its PDF or its
 * full XML out of the reply. The constructor loads a Configuracao once, and every public method
 * reads service URLs, environment, issuer CNPJ and export folders from it. ExportarDANFSe,
 * GerarDANFSe and PegarXmlEnvioPrefeitura share one sequence: GerarArquivoConsulta builds the
 * request, which is saved as env-timestamp.xml and sent. The reply is saved as
 * retCons-timestamp.xml, and ProcessaRetornoConsulta then picks out the document whose number
 * matches. The chosen document's Base64 content is then decoded and stored in the database,
 * written to disk or returned.
 */
namespace DrateVio.Virtual.Services.NFSe
{
    using DrateVio.Virtual.BLL;
    using DrateVio.Virtual.BLL.Arquivo;
    using DrateVio.Virtual.BLL.NFSe;
    using DrateVio.Virtual.OpenAccess;
    using DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao;
    using DrateVio.Virtual.Types;
    using DrateVio.Virtual.Types.Enums;
    using DrateVio.Virtual.Types.NFSe;
    using DrateVio.Virtual.Types.NFSe.Enums;
    using DrateVio.Virtual.Util;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using Ambiente = DrateVio.Virtual.Types.Enums.Ambiente;
    using Columns = DrateVio.Virtual.Types.Enums.Columns;
    using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

    public class MIGRATE_Consulta
    {
        /// <summary>
        /// Connection handed in by the caller; it is passed on to the BLL objects that persist PDFs
        /// and read access keys.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Settings loaded once in the constructor; later calls never reload it, even when given
        /// different group or company values.
        /// </summary>
        private Configuracao configuracao;

        /// <summary>
        /// Carregar runs with the constructor's keys and Integradora.Invoicy, so the URLs, CNPJ and
        /// folders used by every later call come from these keys.
        /// </summary>
        public MIGRATE_Consulta(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            this.conexao = pConexao;
            this.configuracao = new Configuracao(pConexao);
            this.configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, Integradora.Invoicy, false);
        }

        /// <summary>
        /// Builds a RetornoNFSe prefilled with the document keys, queries for the PDF, stores it in
        /// the database and writes it to DANFSe-{number}.pdf. Not found sets Erro; an exception
        /// during processing sets only Mensagem. Failures while building or sending the request are
        /// not caught and reach the caller.
        /// </summary>
        public RetornoNFSe ExportarDANFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            RetornoNFSe nfse1 = new RetornoNFSe {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero,
                Serie = pSerie,
                NumeroSequencia = pNumero,
                TipoDocumento = TipoDocumento.NFServico
            };
            RetornoNFSe result = nfse1;
            InvoiCy invoiCy = new InvoiCy();
            DrateVio.Virtual.Types.NFSe.Invoicyretorno retorno = new DrateVio.Virtual.Types.NFSe.Invoicyretorno();
            // The same second-resolution timestamp names both the request and the reply file, so
            // the pair can be matched; two queries in the same second get identical names.
            string s=  DateTime.Now.ToString("yyyyMMddHHmmss");

            // pNumero is passed as both initial and final number, so the range covers one
            // document; the PDF is requested as Base64 and the full XML is not.
            invoiCy = this.GerarArquivoConsulta(pGrupo, pEmpresa, pFilial, pUnidade, pNumero, pNumero, pSerie, false, true);
            try
            {
                // Logging the request is best effort; a save failure is swallowed so the query
                // still goes out.
                Util.Helpers.Xml.SaveAtFileSystem(Configuracao.Serialize(invoiCy), Path.Combine(this.configuracao.DiretorioExportacao.SolicitacaoConsulta, $"env-{s}.xml"), true);
            }
            catch (Exception)
            {
            }
            using (DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao.recepcao recepcao = new DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao.recepcao())
            {
                // Any environment other than Producao is sent to the homologation URL.
                recepcao.Url = (this.configuracao.AmbienteEmissao == Ambiente.Producao) ? this.configuracao.UrlProducaoMigrate : this.configuracao.UrlHomologacaoMigrate;
                // ServicePointManager is static, so forcing TLS 1.2 here affects every later
                // connection made through it in the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                retorno = recepcao.Execute(invoiCy);
            }
            try
            {
                Util.Helpers.Xml.SaveAtFileSystem(Configuracao.Serialize(retorno), Path.Combine(this.configuracao.DiretorioExportacao.RetornoConsulta, $"retCons-{s}.xml"), true);
            }
            catch (Exception)
            {
            }
            try
            {
                // Returns null when no code-100 message holds a document with this number; a null
                // Mensagem array makes it throw, and the catch below records that.
                Documento documento = this.ProcessaRetornoConsulta(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, retorno);
                if (documento != null)
                {
                    using (DrateVio.Virtual.BLL.NFSe.NotaFiscalServico notaFiscalServico = new DrateVio.Virtual.BLL.NFSe.NotaFiscalServico(this.conexao))
                    {
                        notaFiscalServico.PegarChaveAcessoNFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                    }
                    string text = Path.Combine(this.configuracao.DiretorioExportacao.DANFSe, $"DANFSe-{pNumero}.pdf");
                    // A missing or malformed DocPDF throws here, and the catch below turns it into
                    // Mensagem; no file or database row is written in that case.
                    byte[] inArray = Convert.FromBase64String(documento.DocPDF);
                    using (ArquivoBinario arquivoBinario = new ArquivoBinario(this.conexao))
                    {
                        // Stores the bytes with type 1; GerarDANFSe stores the same kind of
                        // content with 10.
                        arquivoBinario.insertPDFNotaFiscalServico(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, 1, inArray);
                    }
                    // FileMode.Create replaces any earlier PDF for the same number in the DANFSe
                    // folder.
                    FileStream fileStream = new FileStream(text, FileMode.Create);
                    fileStream.Write(inArray, 0, inArray.Length);
                    fileStream.Close();
                    result.CaminhoDANFSe = text;
                    result.Mensagem = "Arquivo PDF Gerado Com Sucesso.";
                    result.SituacaoProcessamento = SituacaoProcessamento.Sucesso;
                }
                else
                {
                    result.Mensagem = "Documento não encontrado na integradora.";
                    result.SituacaoProcessamento = SituacaoProcessamento.Erro;
                }
            }
            catch (Exception ex)
            {
                // The tab separates the message from the inner exception; SituacaoProcessamento is
                // left at whatever value the new object held.
                result.Mensagem = $"{ex.Message}\t{ex.InnerException}";
            }
            return result;
        }

        /// <summary>
        /// Hands the PDF bytes, or null when GerarDANFSe found nothing, to FileHelper.ReadTextFile.
        /// </summary>
        public string GerarDANFSeMemo(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return FileHelper.ReadTextFile(this.GerarDANFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero));
        }

        /// <summary>
        /// Same query as ExportarDANFSe, but the PDF goes only to the database (type 10) and back
        /// to the caller, with no file in the DANFSe folder. Any failure after the reply arrives
        /// yields null; failures while building or sending still propagate.
        /// </summary>
        public byte[] GerarDANFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            InvoiCy invoiCy = new InvoiCy();
            DrateVio.Virtual.Types.NFSe.Invoicyretorno retorno = new DrateVio.Virtual.Types.NFSe.Invoicyretorno();
            string s = DateTime.Now.ToString("yyyyMMddHHmmss");

            invoiCy = this.GerarArquivoConsulta(pGrupo, pEmpresa, pFilial, pUnidade, pNumero, pNumero, pSerie, false, true);
            try
            {
                Util.Helpers.Xml.SaveAtFileSystem(Configuracao.Serialize(invoiCy), Path.Combine(this.configuracao.DiretorioExportacao.SolicitacaoConsulta, $"env-{s}.xml"), true);
            }
            catch (Exception)
            {
            }
            using (DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao.recepcao recepcao = new DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao.recepcao())
            {
                recepcao.Url = (this.configuracao.AmbienteEmissao == Ambiente.Producao) ? this.configuracao.UrlProducaoMigrate : this.configuracao.UrlHomologacaoMigrate;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                retorno = recepcao.Execute(invoiCy);
            }
            try
            {
                Util.Helpers.Xml.SaveAtFileSystem(Configuracao.Serialize(retorno), Path.Combine(this.configuracao.DiretorioExportacao.RetornoConsulta, $"retCons-{s}.xml"), true);
            }
            catch (Exception)
            {
            }
            try
            {
                Documento documento = this.ProcessaRetornoConsulta(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, retorno);
                if (documento != null)
                {
                    byte[] inArray = Convert.FromBase64String(documento.DocPDF);
                    using (ArquivoBinario arquivoBinario = new ArquivoBinario(this.conexao))
                    {
                        arquivoBinario.insertPDFNotaFiscalServico(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, 10, inArray);
                    }
                    return inArray;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Requests the full XML instead of the PDF, decodes DocXML from Base64 and returns it as
        /// text, or null when the number is not found or processing fails.
        /// </summary>
        public string PegarXmlEnvioPrefeitura(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            InvoiCy invoiCy = new InvoiCy();
            DrateVio.Virtual.Types.NFSe.Invoicyretorno retorno = new DrateVio.Virtual.Types.NFSe.Invoicyretorno();
            string s = DateTime.Now.ToString("yyyyMMddHHmmss");

            // Flag order is pGerarXml true, pGerarPDF false, so the reply carries XMLCompleto
            // rather than a Base64 PDF.
            invoiCy = this.GerarArquivoConsulta(pGrupo, pEmpresa, pFilial, pUnidade, pNumero, pNumero, pSerie, true, false);
            try
            {
                Util.Helpers.Xml.SaveAtFileSystem(Configuracao.Serialize(invoiCy), Path.Combine(this.configuracao.DiretorioExportacao.SolicitacaoConsulta, $"env-{s}.xml"), true);
            }
            catch (Exception)
            {
            }
            using (DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao.recepcao recepcao = new DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao.recepcao())
            {
                recepcao.Url = (this.configuracao.AmbienteEmissao == Ambiente.Producao) ? this.configuracao.UrlProducaoMigrate : this.configuracao.UrlHomologacaoMigrate;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                retorno = recepcao.Execute(invoiCy);
            }
            try
            {
                Util.Helpers.Xml.SaveAtFileSystem(Configuracao.Serialize(retorno), Path.Combine(this.configuracao.DiretorioExportacao.RetornoConsulta, $"retCons-{s}.xml"), true);
            }
            catch (Exception)
            {
            }
            try
            {
                Documento documento = this.ProcessaRetornoConsulta(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, retorno);
                if (documento != null)
                {
                    // Temporary file named by the current second; it exists only between the write
                    // and the finally block below.
                    string path = Path.Combine(this.configuracao.DiretorioExportacao.DANFSe, $"TMP_DANFSe{DateTime.Now.ToString("yyyyMMddHHmmss")}" + ".txt");
                    byte[] inArray = Convert.FromBase64String(documento.DocXML);
                    try
                    {
                        FileStream fileStream = new FileStream(path, FileMode.Create);
                        fileStream.Write(inArray, 0, inArray.Length);
                        fileStream.Close();
                        // File.ReadAllText picks the encoding from a byte-order mark or falls back
                        // to UTF-8, so the bytes are turned into text by the framework rather than
                        // by hand.
                        return File.ReadAllText(path).ToString();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The finally runs after the return value is read, so the temporary file
                        // is removed whether reading succeeded or not.
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Looks up the note by RPS key with unit fixed at 1; a Numero of zero or less is treated
        /// as not found and yields null.
        /// </summary>
        public string PegarXmlEnvioPrefeituraPorChaveRPS(int pGrupo, int pEmpresa, int pFilial, string pChaveRPS)
        {
            Types.NotaFiscalServico notaFiscalServico = new DrateVio.Virtual.BLL.NotaFiscalServico().Select(pGrupo, pEmpresa, pFilial, 1, pChaveRPS);
            if (notaFiscalServico.Numero > 0)
            {
                // Uses the keys stored on the found note, including its own unit, rather than the
                // caller's values.
                return this.PegarXmlEnvioPrefeitura(notaFiscalServico.Grupo, notaFiscalServico.Empresa, notaFiscalServico.Filial, notaFiscalServico.Unidade, notaFiscalServico.DiferenciadorNumero, notaFiscalServico.Serie, notaFiscalServico.Numero);
            }
            return null;
        }

        public string PegarXmlEnvioIntegracao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Reads the XML stored locally for the document, not from the service, and returns it
            // serialized with OuterXml.
            return DrateVio.Virtual.BLL.NotaFiscalServico_ArquivoNFSe.PegarXmlEnvio(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero).OuterXml;
        }

        /// <summary>
        /// Builds the request by string concatenation. EmpCK is the MD5 of the exact Consulta text
        /// that becomes Documento, so any change to str after hashing would make the two disagree.
        /// Example: pGerarXml true and pGerarPDF false give XMLCompleto S and PDFBase64 N. XMLLink
        /// and PDFLink are N whichever flag is set.
        /// </summary>
        private InvoiCy GerarArquivoConsulta(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumeroInicial, int pNumeroFinal, int pSerie, bool pGerarXml = false, bool pGerarPDF = false)
        {
            List<InvoiCyRecepcaoDadosItem> list = new List<InvoiCyRecepcaoDadosItem>();
            DrateVio.Virtual.BLL.Serie serie = new DrateVio.Virtual.BLL.Serie();
            Types.Serie column = new Types.Serie();
            // AddColumn restricts the select to Sigla, which is the only series field written into
            // the request.
            column = serie.AddColumn(Columns.Serie.Sigla).Select(pGrupo, pEmpresa, pSerie);
            string str = "<Consulta>";
            str += "<ModeloDocumento>NFSe</ModeloDocumento>";
            str += "<Versao>1.0</Versao>";
            // tpAmb carries the integer value of the environment enum, not its name.
            str = str + "<tpAmb>" + ((int)this.configuracao.AmbienteEmissao).ToString() + "</tpAmb>";
            str = str + "<CnpjEmissor>" + this.configuracao.CNPJ_Emissor + "</CnpjEmissor>";
            str = str + "<NumeroInicial>" + pNumeroInicial.ToString() + "</NumeroInicial>";
            str = str + "<NumeroFinal>" + pNumeroFinal.ToString() + "</NumeroFinal>";
            str = str + "<Serie>" + column.Sigla + "</Serie>";
            str += "<ChaveAcesso/>";
            str += "<DataEmissaoInicial/>";
            str += "<DataEmissaoFinal/>";
            str += "</Consulta>";
            string str2 = "<ParametrosConsulta>";
            str2 += "<Situacao>S</Situacao>";
            str2 = str2 + "<XMLCompleto>" + (pGerarXml ? "S" : "N") + "</XMLCompleto>";
            str2 = str2 + "<XMLLink>" + (pGerarXml ? "N" : "N") + "</XMLLink>";
            str2 = str2 + "<PDFBase64>" + (pGerarPDF ? "S" : "N") + "</PDFBase64>";
            str2 = str2 + "<PDFLink>" + (pGerarPDF ? "N" : "N") + "</PDFLink>";
            str2 += "<Eventos>N</Eventos>";
            str2 += "</ParametrosConsulta>";
            InvoiCyRecepcaoCabecalho cabecalho = new InvoiCyRecepcaoCabecalho
            {
                EmpPK = this.configuracao.ChaveParceiro_PK,
                EmpCK = this.configuracao.GeraHashMD5(str),
                EmpCO = ""
            };
            DrateVio.Virtual.Types.NFSe.InvoiCyRecepcaoDadosItem item = new DrateVio.Virtual.Types.NFSe.InvoiCyRecepcaoDadosItem
            {
                Documento = str,
                Parametros = str2
            };
            list.Add(item);
            InvoiCyRecepcaoInformacoes informacoes = new InvoiCyRecepcaoInformacoes
            {
                Texto = ""
            };
            // Dados always holds exactly one item, so each call queries a single range.
            return new InvoiCy { Cabecalho = cabecalho, Informacoes = informacoes, Dados = list.ToArray() };
        }

        /// <summary>
        /// Scans only messages with Codigo 100. Each Documento string is wrapped in a
        /// RetornoMigrate root so it can be deserialized as a list, and the first document whose
        /// number equals pNumero is returned.
        /// </summary>
        private Documento ProcessaRetornoConsulta(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, DrateVio.Virtual.Types.NFSe.Invoicyretorno pRetorno)
        {
            foreach (DrateVio.Virtual.Types.NFSe.InvoiCyRetornoMensagemItem mensagem in pRetorno.Mensagem)
            {
                if (mensagem.Codigo == 100)
                {
                    foreach (DrateVio.Virtual.Types.NFSe.InvoiCyRetornoMensagemItemDocumentosItem documentosItem in mensagem.Documentos)
                    {
                        foreach (Documento documento in Configuracao.DeSerialize<RetornoMigrate>("<RetornoMigrate>" + documentosItem.Documento + "</RetornoMigrate>").Documento)
                        {
                            // Convert.ToInt32 parses the text, so "00045" matches pNumero 45, a
                            // null DocNumero becomes 0, and non-numeric text throws to the
                            // caller's catch.
                            if (pNumero == Convert.ToInt32(documento.DocNumero))
                            {
                                return documento;
                            }
                        }

                    }
                }
            }
            return null;
        }
    }
}
