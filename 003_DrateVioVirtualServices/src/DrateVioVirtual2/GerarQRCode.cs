/*
 * Generates QR code images for the authorized documents of one electronic-document batch and
 * stores one image per batch entry. GerarQRCodeLote first checks the GerarQRCodeBD app setting and
 * the document type. It then loads the batch header and its entries. For each entry with Situacao
 * 3 it reads the QR code text from the CT-e or MDF-e record, renders it with Desenho.GerarQRCode
 * and writes the image through the DocumentoEletronicoLote_DocumentoqrCode BLL. Every outcome,
 * caught exceptions included, is reported in the returned RetornoDrateVioVirtual2 rather than
 * thrown, and the first failing entry ends the whole run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Structs;
using BLL = DrateVio.Virtual.BLL;
using Types = DrateVio.Virtual.Types;
using OpenAccess = DrateVio.Virtual.OpenAccess;
using System.Security.Cryptography.X509Certificates;
using Helpers = DrateVio.Helpers;
using System.Configuration;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    public class GerarQRCode : BLL.BaseBLL
    {
        private string chaveAcessoWS;

        public GerarQRCode(OpenAccess.PelvivioConnection pConexao)
            : base(pConexao)
        {
        }
  
        /// <summary>
        /// Gera os QRCodes dos documentos fiscais do lote informado.
        /// </summary>
        /// <param name="pGrupo">Grupo do lote</param>
        /// <param name="pEmpresa">Empresa do lote</param>
        /// <param name="pUF">UF do lote</param>
        /// <param name="pTipoDocumento">Tipo de documento do lote</param>
        /// <param name="pNumeroLote">Numero do lote</param>
        /// <param name="pForcarGeracao">Forçar geração para documentos que já contenham QRCode</param>
        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2 GerarQRCodeLote(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, bool pForcarGeracao)
        {
            // Stays false unless the setting reads TRUE in any letter case, so this setting alone
            // decides whether any generation happens.
            bool gerar = false;

            // The result echoes the batch key so the caller can match it to the request; status
            // and message are set on every return path below.
            Types.DrateVioVirtual2.RetornoDrateVioVirtual2 retorno = new Types.DrateVioVirtual2.RetornoDrateVioVirtual2(pTipoDocumento)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                UF = pUF,
                NumeroLote = pNumeroLote
            };

            try
            {
                //
                // verificar se deve gerar os QRCodes
                //

                try
                {
                    // When the key is missing, AppSettings gives null and ToString throws; the
                    // empty catch swallows that, so an absent setting behaves like FALSE.
                    if (System.Configuration.ConfigurationManager.AppSettings["GerarQRCodeBD"].ToString().ToUpper() == "TRUE")
                        gerar = true;
                }
                catch { }

                if (!gerar) // impede a geração do QRCode conforme configuração da chave "GerarQRCodeBD"
                {
                    // Disabled generation is still a success, reported with the status for no
                    // web-service return, so callers do not treat the skipped work as an error.
                    retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.SucessoSemRetornoWS;
                    retorno.Mensagem = "Sucesso!";
                    return retorno;
                }


                //
                // verificar se é valido o tipo de doumento
                //

                List<int> listaTipoDocumento = new List<int>()
                    {
                        6,      //CT-e
                        142     //MDFe
                    };

                // Only these two codes pass, and anything else is rejected before any database
                // access.
                if (!listaTipoDocumento.Contains(pTipoDocumento))
                {
                    retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.HouveFalha;
                    retorno.Mensagem = string.Format("Processo Abortado! Tipo de documento {0} não homologado.", pTipoDocumento);
                    return retorno;
                }


                //
                // consultar tabela mestre do lote de documentos
                //

                Types.DocumentoEletronicoLote lote = new Types.DocumentoEletronicoLote();

                using (BLL.DocumentoEletronicoLote bll = new BLL.DocumentoEletronicoLote())
                {
                    // The header is read first so the entry query below uses the stored key values
                    // rather than the raw parameters.
                    lote = bll.Select(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
                    if (!lote.HasRow)
                    {
                        retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.HouveFalha;
                        retorno.Mensagem = string.Format("Processo Abortado! Lote nro {0} não encontrado.", pNumeroLote);
                        return retorno;
                    }
                }


                //
                // consultar todos os documentos do lote
                //
                List<Types.DocumentoEletronicoLote_Documento> lista = new List<Types.DocumentoEletronicoLote_Documento>();
                using (BLL.DocumentoEletronicoLote_Documento bll = new BLL.DocumentoEletronicoLote_Documento())
                {
                    // An empty list skips the loop entirely and the method still reports Sucesso.
                    lista = bll.SelectDocumentos(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote);
                }


                // percorrer documentos do lote e gerar o QRCode
                foreach (Types.DocumentoEletronicoLote_Documento item in lista)
                {

                    // somente documentos autorizados
                    if (item.Situacao == 3)
                    {
                        // Stays null when the type matches neither case below, and such an entry
                        // is then skipped without error.
                        string QRCode = null;

                        switch ((Types.Enums.TipoDocumento)pTipoDocumento)
                        {
                            case Types.Enums.TipoDocumento.ConhecimentoTransporteTercerizacao:
                                Types.Conhecimento cte = new Types.Conhecimento();
                                using (BLL.Conhecimento bll = new BLL.Conhecimento())
                                {
                                    // Each .Value read throws if that nullable key field is empty;
                                    // the outer catch turns this into a HouveFalha result carrying
                                    // the exception text.
                                    cte = bll.Select(item.Grupo, item.Empresa, item.FilialDocumento.Value, item.UnidadeDocumento.Value, item.DiferenciadorNumeroDocumento.Value, item.SerieDocumento.Value, item.NumeroSequenciaDocumento.Value);
                                    if (!cte.HasRow)
                                    {
                                        retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.HouveFalha;
                                        retorno.Mensagem = string.Format("Processo Abortado! Documento nro {0} não encontrado.", item.NumeroSequenciaDocumento);
                                        // Returning here stops the loop, so entries after a
                                        // missing document are not processed in this run.
                                        return retorno;
                                    }
                                    QRCode = cte.QrCodeCTe;
                                }
                                break;

                            case Types.Enums.TipoDocumento.ManifestoEletronicoDeDocumentosFiscais:
                                Types.ManifestoEletronico mdfe = new Types.ManifestoEletronico();
                                using (BLL.ManifestoEletronico bll = new BLL.ManifestoEletronico())
                                {
                                    mdfe = bll.Select(item.Grupo, item.Empresa, item.FilialDocumento.Value, item.UnidadeDocumento.Value, item.DiferenciadorNumeroDocumento.Value, item.SerieDocumento.Value, item.NumeroSequenciaDocumento.Value);
                                    if (!mdfe.HasRow)
                                    {
                                        retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.HouveFalha;
                                        retorno.Mensagem = string.Format("Processo Abortado! Documento nro {0} não encontrado.", item.NumeroSequenciaDocumento);
                                        return retorno;
                                    }
                                    QRCode = mdfe.QrCodeMDFe;
                                }
                                break;
                        }

                        // gerar o QRCode
                        if (!string.IsNullOrEmpty(QRCode))
                        {
                            // An entry whose document has no QR code text is skipped silently;
                            // otherwise the text is rendered into an image here.
                            DrateVio.Virtual.Util.Structs.QRCode.retQRCode qrCodeTemp = Desenho.GerarQRCode(QRCode, 0, 0);
                            // A rendering error aborts the whole batch, passing the renderer's own
                            // message to the caller.
                            if (qrCodeTemp.erro)
                            {
                                retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.HouveFalha;
                                retorno.Mensagem = string.Format("Processo Abortado! {0}.", qrCodeTemp.msgErro);
                                return retorno;
                            }
                            
                            // salvar no banco
                            using (BLL.DocumentoEletronicoLote_DocumentoqrCode bll = new BLL.DocumentoEletronicoLote_DocumentoqrCode())
                            {

                                Types.DocumentoEletronicoLote_DocumentoqrCode qrB = new Types.DocumentoEletronicoLote_DocumentoqrCode();
                                // Existing rows are looked up by the full entry key: group,
                                // company, UF, type, batch number and sequence.
                                qrB = bll.Select(item.Grupo, item.Empresa, item.Uf, item.TipoDocumento, item.NumeroLote, item.Sequencia);
                                if (qrB.HasRow) // se já existe o QRCode
                                {
                                    // continue leaves the using block, so the BLL is still
                                    // disposed before the next entry starts.
                                    if (!pForcarGeracao) // não forçar geração do QRCode e já existir ele, continuar no próximo documento
                                        continue;

                                    // With pForcarGeracao set, the old row is deleted first so the
                                    // insert below replaces it instead of adding a second row for
                                    // the same key.
                                    bll.Delete(item.Grupo, item.Empresa, item.Uf, item.TipoDocumento, item.NumeroLote, item.Sequencia);
                                }

                                // A fresh object is built so that no field of the row just read
                                // carries over into the insert.
                                qrB = new Types.DocumentoEletronicoLote_DocumentoqrCode();
                                qrB.Grupo = item.Grupo;
                                qrB.Empresa = item.Empresa;
                                qrB.Uf = item.Uf;
                                qrB.TipoDocumento = item.TipoDocumento;
                                qrB.NumeroLote = item.NumeroLote;
                                qrB.Sequencia = item.Sequencia;
                                qrB.qrCode = qrCodeTemp.qrCode;
                                qrB.DtInc = System.DateTime.Now;

                                bll.Insert(qrB);
                            }
                        }   
                        
                    }
                }

                // Reached once every entry was either saved, skipped for its state or already had
                // a QR code.
                retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Sucesso;
                retorno.Mensagem = "Sucesso!";

            }
            catch (Exception ex)
            {
                var m = ex.Message == null ? "" : ex.Message.ToString();
                // InnerException.ToString includes the inner exception's type, message and stack,
                // not only its message.
                var m2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var m3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.HouveFalha;
                // The three parts are joined on separate lines, and any part that was null appears
                // as an empty string.
                retorno.Mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," +  Environment.NewLine +" StackTrace: {2}.", m, m2, m3);
            }

            return retorno;
        }

    }
}
