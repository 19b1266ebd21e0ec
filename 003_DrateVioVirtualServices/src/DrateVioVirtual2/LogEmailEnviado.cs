/*
 * Builds the e-mail attachments for a sent-mail log record: the document's XML and its PDF form.
 * GerarAnexo reads the record, loads the CT-e or NFS-e by the record's access key and exports its
 * XML. It then asks GerarDACTeDANFe for the PDF and replaces the record's attachment rows inside
 * one transaction. GerarDACTeDANFe fills report parameters from the document and reads the report
 * file named in the unit parameters. It sends both, with the database connection details, to the
 * WebRPT ImpRPT service and returns the first generated file. Errors surface as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using BLL = DrateVio.Virtual.BLL;
using Helpers = DrateVio.Helpers;
using OpenAccess = DrateVio.Virtual.OpenAccess;
using Structs = DrateVio.Virtual.Util.Structs;
using Types = DrateVio.Virtual.Types;
using Util = DrateVio.Virtual.Util;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    public class LogEmailEnviado : BLL.BaseBLL
    {
        private string chaveAcessoWS;

        public LogEmailEnviado(OpenAccess.PelvivioConnection pConexao, string pChaveAcessoWS)
            : base(pConexao)
        {
            this.chaveAcessoWS = pChaveAcessoWS;
        }

        /// <summary>
        /// Takes the Sequencia of a LogEmailEnviado row; the same value keys the attachment rows
        /// written below.
        /// </summary>
        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples GerarAnexo(int pSequencia)
        {
            using (BLL.LogEmailEnviado bll = new BLL.LogEmailEnviado(this.Conexao))
            {
                Types.LogEmailEnviado logemailenviado = bll.Select(pSequencia);
                // A Sequencia of 0 in the loaded object is treated as Select having found no row.
                if (logemailenviado.Sequencia == 0)
                {
                    throw new Exception("Registro na tabela \"LogEmailEnviado\" não encontrado.");
                }
                else if (String.IsNullOrEmpty(logemailenviado.IdentificadorDocumento))
                {
                    // The identifier is required because it serves below as the access key for
                    // both the document lookup and the XML export.
                    throw new Exception("Campo \"IdentificadorDocumento\" não definido.");
                }

                // TipoDocumento is nullable, and .Value throws when it is empty; that exception is
                // not caught in this method.
                Types.Enums.TipoDocumento tipoDocumento = new Types.Enums.TipoDocumento().EnumValueOf<Types.Enums.TipoDocumento>(logemailenviado.TipoDocumento.Value);
                object objDocumento = null;
                switch (tipoDocumento)
                {
                    case DrateVio.Virtual.Types.Enums.TipoDocumento.ConhecimentoTransporteTercerizacao:
                        using (BLL.Conhecimento bllConh = new BLL.Conhecimento(this.Conexao))
                        {
                            // The document is loaded by its access key, the e-mail record's
                            // IdentificadorDocumento (the key its XML is exported by below).
                            objDocumento = bllConh.SelectByChaveAcesso(logemailenviado.IdentificadorDocumento);
                        }
                        break;

                    case DrateVio.Virtual.Types.Enums.TipoDocumento.NotaFiscaldeServicosEletrônicaNFS_e:
                        using (BLL.NotaFiscalSaida bllNFS_e = new BLL.NotaFiscalSaida(this.Conexao))
                        {
                            objDocumento = bllNFS_e.SelectByChaveAcesso(logemailenviado.IdentificadorDocumento);
                        }
                        break;

                    default:
                        // Only CT-e and NFS-e are supported, so any other type stops here before
                        // any file or report is produced.
                        throw new Exception("Tipo de documento não disponível para gerar os anexos.");
                }

                // Example: identifier K on a CT-e record gives "K-cte.xml"; the suffix is "nfe"
                // only for the NFS-e type.
                string nomeXml = string.Format("{0}-{1}.xml", logemailenviado.IdentificadorDocumento, logemailenviado.TipoDocumento == (int)Types.Enums.TipoDocumento.NotaFiscaldeServicosEletrônicaNFS_e ? "nfe" : "cte");
                string xml = null;
                // Other types cannot reach this switch because the first switch already threw for
                // them.
                switch (tipoDocumento)
                {
                    case DrateVio.Virtual.Types.Enums.TipoDocumento.ConhecimentoTransporteTercerizacao:
                        using (CTe.ArquivoXml Bll = new CTe.ArquivoXml(this.Conexao))
                        {
                            xml = Bll.ExportXml(logemailenviado.IdentificadorDocumento);
                        }
                        break;

                    case Types.Enums.TipoDocumento.NotaFiscaldeServicosEletrônicaNFS_e:
                        using (NFe.ArquivoXml Bll = new NFe.ArquivoXml(this.Conexao))
                        {
                            xml = Bll.ExportXml(logemailenviado.IdentificadorDocumento);
                        }
                        break;
                }
                byte[] arquivoXml = Util.EncodingHelper.StrToByteArray(xml);
                // The PDF is rendered before the transaction starts, so a report failure leaves
                // the existing attachments untouched.
                Structs.WebRPT.RetImpList retImpList = this.GerarDACTeDANFe(tipoDocumento, objDocumento);

                try
                {
                    // The delete of the record's previous attachments and both inserts run in one
                    // transaction; on any error all three are rolled back and the exception is
                    // rethrown.
                    bll.Conexao.BeginTransaction();

                    using (BLL.LogEmailEnviado_Anexo bllAnexo = new BLL.LogEmailEnviado_Anexo(bll.Conexao))
                    {
                        // The record's old attachments are removed first, so a rerun replaces them
                        // instead of adding more rows.
                        bllAnexo.Delete(pSequencia);

                        bllAnexo.Insert(new Types.LogEmailEnviado_Anexo()
                        {
                            Sequencia = pSequencia,
                            NomeArquivo = nomeXml,
                            ConteudoArquivo = arquivoXml
                        });
                        // If GerarDACTeDANFe returned null, reading its fields here throws and the
                        // delete above is rolled back with the rest.
                        bllAnexo.Insert(new Types.LogEmailEnviado_Anexo()
                        {
                            Sequencia = pSequencia,
                            NomeArquivo = retImpList.NomeArquivoGerado,
                            ConteudoArquivo = retImpList.ArquivoGerado
                        });
                    }

                    bll.Conexao.CommitTransaction();
                }
                catch(Exception erro)
                {
                    bll.Conexao.RollbackTransaction();

                    throw erro;
                }
            }

            return null;
        }

        /// <summary>
        /// pDocumento must be a Conhecimento for the CT-e type or a NotaFiscalSaida for NFS-e, as
        /// the casts below require; GerarAnexo passes the object it loaded for that type.
        /// </summary>
        public Structs.WebRPT.RetImpList GerarDACTeDANFe(Types.Enums.TipoDocumento pEnumTipoDocumento, object pDocumento)
        {
            List<Structs.WebRPT.Param> paramList = new List<Structs.WebRPT.Param>();
            string chaveAcesso = "";
            int numeroDoDocumento = 0;
            BLL.Unidade_Parametro uParametro = new BLL.Unidade_Parametro();
            Types.Unidade_Parametro param = new Types.Unidade_Parametro();

            switch (pEnumTipoDocumento)
            {
                case DrateVio.Virtual.Types.Enums.TipoDocumento.ConhecimentoTransporteTercerizacao:
                    Types.Conhecimento cte = (Types.Conhecimento)pDocumento;
                    // The report file name comes from the unit parameters of the document's group,
                    // company, branch and unit; its path is combined below with the
                    // "DrateVio.CaminhoSistema" setting.
                    param = uParametro.Select(cte.Grupo, cte.Empresa, cte.Filial, cte.Unidade, (int)pEnumTipoDocumento);
                    chaveAcesso = cte.ChaveAcessoCTe;
                    numeroDoDocumento = cte.Numero;
                    // Parameter names go to the report exactly as written, which is why the CT-e
                    // and NFS-e sets differ in names and extras.
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Grupo", Value = Convert.ToString(cte.Grupo) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Empresa", Value = Convert.ToString(cte.Empresa) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Filial", Value = Convert.ToString(cte.Filial) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Unidade", Value = Convert.ToString(cte.Unidade) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Diferenciador", Value = Convert.ToString(cte.DiferenciadorNumero) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Serie", Value = Convert.ToString(cte.Serie) });
                    // NumeroInicial and NumeroFinal both take the document number, limiting the
                    // report to this one document.
                    paramList.Add(new Structs.WebRPT.Param { Nome = "NumeroInicial", Value = Convert.ToString(cte.Numero) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "NumeroFinal", Value = Convert.ToString(cte.Numero) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Usuario", Value = Convert.ToString(cte.CodigoUsuario) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "DacteImpressa", Value = "Todos" });
                    break;

                case Types.Enums.TipoDocumento.NotaFiscaldeServicosEletrônicaNFS_e:
                    Types.NotaFiscalSaida nfe = (Types.NotaFiscalSaida)pDocumento;
                    param = uParametro.Select(nfe.Grupo, nfe.Empresa, nfe.Filial, nfe.Unidade, (int)pEnumTipoDocumento);
                    chaveAcesso = nfe.ChaveAcessoNFe;
                    numeroDoDocumento = nfe.Numero;
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Grupo", Value = Convert.ToString(nfe.Grupo) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Empresa", Value = Convert.ToString(nfe.Empresa) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Filial", Value = Convert.ToString(nfe.Filial) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Unidade", Value = Convert.ToString(nfe.Unidade) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Diferenciadornumero", Value = Convert.ToString(nfe.DiferenciadorNumero) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Serie", Value = Convert.ToString(nfe.Serie) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "NumeroInicial", Value = Convert.ToString(nfe.Numero) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "NumeroFinal", Value = Convert.ToString(nfe.Numero) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Codigousuario", Value = Convert.ToString(nfe.CodigoUsuario) });
                    paramList.Add(new Structs.WebRPT.Param { Nome = "Cnpjcpfcodigoemissor", Value = Convert.ToString(nfe.CnpjCpfCodigoEmissor) });
                    break;
            }

            List<Structs.WebRPT.ImpItem> impItem = new List<Structs.WebRPT.ImpItem>();
            // Example: CT-e number 123 with access key K gives "CT-e_123-K.pdf".
            string nomePdfDoc = string.Format("{0}_{1}-{2}.pdf", pEnumTipoDocumento == Types.Enums.TipoDocumento.NotaFiscaldeServicosEletrônicaNFS_e ? "NF-e" : "CT-e", numeroDoDocumento, chaveAcesso);
            impItem.Add(new Structs.WebRPT.ImpItem { NomePDF = nomePdfDoc, ParamList = paramList });

            Structs.WebRPT.ConexaoBD conexaoBD = new Structs.WebRPT.ConexaoBD();
            // Server, port, database, user and password are parsed from this connection's string
            // and sent with the request so the report service can query the same database.
            Helpers.hConnectionString cn = new Helpers.hConnectionString(this.Conexao.ProviderName, this.Conexao.ConnectionString);
            conexaoBD.Servidor = cn.Servidor;
            conexaoBD.Porta = Convert.ToString(cn.Porta);
            conexaoBD.Banco = cn.NomeBanco;
            conexaoBD.Usuario = cn.Usuario;
            conexaoBD.Senha = cn.Senha;

            List<Structs.WebRPT.Rpt> rptList = new List<Structs.WebRPT.Rpt>();
            // The form path from the unit parameters is resolved against the
            // DrateVio.CaminhoSistema setting; both the file's bytes and that full path are sent.
            byte[] arquivoRPT = File.ReadAllBytes(Path.Combine(ConfigurationManager.AppSettings["DrateVio.CaminhoSistema"], param.NomeFormularioDocumentoEletronico));
            string nomArquivoRPT = Path.GetFileName(param.NomeFormularioDocumentoEletronico);
            rptList.Add(new Structs.WebRPT.Rpt { Nome = nomArquivoRPT, arquivoRPT = arquivoRPT, caminhoRPT = Path.Combine(ConfigurationManager.AppSettings["DrateVio.CaminhoSistema"], param.NomeFormularioDocumentoEletronico), conexaoBD = conexaoBD, ImpList = impItem });

            Structs.WebRPT.SolicImp solicImp = new Structs.WebRPT.SolicImp();
            solicImp.Versao = "1.00";
            solicImp.RptList = rptList;

            Services.WebRPT.ImpRPT impRPT = new Services.WebRPT.ImpRPT();
            Structs.WebRPT.RetSolicImp retSolicImp = new Structs.WebRPT.RetSolicImp();

            // The request holds one Rpt with one ImpItem, so at most one generated file is used
            // from the reply.
            retSolicImp = impRPT.SolicitarRPT(solicImp);
            if (retSolicImp.SituacaoProcessamento == Structs.WebRPT.Situacaoprocessamento.Sucesso)
            {
                foreach (Structs.WebRPT.RetImpList retorno in retSolicImp.retimplist)
                {
                    // Returns the first entry only; a successful reply with an empty list lets the
                    // method end with null.
                    return retorno;
                }
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(string.Format("erro ao gerar PDF a partir do RPT: {0}, ", nomArquivoRPT));
                builder.Append(string.Format("{0}", retSolicImp.MensagemResposta));
                // A failed request becomes an exception naming the report file and carrying the
                // service's response message.
                throw new Exception(builder.ToString());
            }

            return null;
        }

    }
}
