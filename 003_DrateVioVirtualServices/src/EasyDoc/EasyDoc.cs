/*
 * Downloads receipt stubs ("canhotos") for pending items from a REST service and records each
 * outcome on the item. It first picks two URL templates from the integration's URLs: the one
 * containing "/TIPO3/" queries a stub's metadata, and the one containing "/TIPO4/" fetches its
 * file. For each pending item, up to the configured batch size, the Tipo3 answer decides whether
 * to stop with a message or to call Tipo4 with the returned big_thumbnail. A Tipo4 success decodes
 * the Base64 file, stores it through Comprovante and stamps the digital receipt date on the
 * matching Conhecimento_NotaFiscal record. State codes 2 and 3 and the message are written on the
 * item, which is saved once per attempt.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System;
using System.Web.Script.Serialization;
using DrateVio.Virtual.Services.Comprovante;
using DrateVio.Virtual.BLL.Manutencao;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.EasyDoc;
using DrateVio.Virtual.Types.Integracao;
using DrateVio.Virtual.Util;

namespace DrateVio.Virtual.Services.EasyDoc
{
    public class EasyDoc
    {
        public void ProcessaRecibosPendente(PelvivioConnection pConexao, CadastroIntegracao pIntegracao)
        {
            // Both templates stay empty when no URL matches, and if several URLs match, the last
            // one in the list wins. The URLs are upper-cased before the check, so the match
            // ignores case.
            string url = String.Empty;
            string urlTipo4 = String.Empty;

            // Read once per run, before any item, and shared by all items.
            var listaUrl =  new BLL.Integracao.URL(pConexao).SelectUrlsCadastroIntegracao((int)pIntegracao.id);

            foreach (var aux in listaUrl)
            {
                if (aux.Url.ToString().ToUpper().Contains("/TIPO3/"))
                {
                    url = aux.Url;
                }
                else if (aux.Url.ToString().ToUpper().Contains("/TIPO4/"))
                {
                    urlTipo4 = aux.Url;
                }
            }

            // One Comprovante instance stores every file downloaded in this run.
            var comp = new DrateVio.Virtual.Services.Comprovante.Comprovante();

            // Supplies the pending items and saves each one; it is disposed when the run ends.
            using (var bll = new IntegracaoComprovanteeasydoc())
            {
                // Convert.ToInt16 turns a missing setting (null) into 0. A non-numeric or
                // out-of-range value throws outside the per-item try, which ends the whole run
                // before any item is fetched.
                var canhotosPorVez = Convert.ToInt16(ConfigurationManager.AppSettings["CanhotosPorVez"]);

                // Caps the batch: a setting of 800 asks for 500 items. Negative values are passed
                // through unchanged.
                if (canhotosPorVez > 500)
                {
                    canhotosPorVez = 500;
                }

                var listaPendente = bll.ComprovantesPendentes(canhotosPorVez);

                foreach (var item in listaPendente)
                {
                    // The template's {0}, {1} and {2} get the 14 characters from index 6 of the
                    // access key (labelled "CNPJ Emissor" in the messages), then SerieNotaFiscal
                    // and NumeroNotaFiscal. A key shorter than 20 characters throws here, inside
                    // the try, and the general handler records it.
                    var restUrl = string.Format(url, item.ChaveAcesso.Substring(6, 14),
                                                     item.SerieNotaFiscal, item.NumeroNotaFiscal);

                    // These objects are fresh for each item, so values from the previous item
                    // never reach this item's checks. statusTipo4 is kept apart so that a Tipo4
                    // answer without a status leaves the Tipo3 status in place.
                    Status status = new Status();
                    Status statusTipo4 = new Status();
                    Resultado resultado = new Resultado();
                    string documento = null;

                    // The attempt is counted and timestamped before the request, so every path
                    // that reaches bll.Update, including both catch blocks, saves this attempt.
                    item.IntegracaoComprovantenrtentativas += 1;
                    item.DtAlt = DateTime.Now;

                    try
                    {
                        var restCliente = new RestCliente(restUrl.Trim());
                        // If the request throws, both status checks are skipped and the handlers
                        // at the end take over.
                        var response = restCliente.MakeRequest();

                        var serializer = new JavaScriptSerializer();
                        var retornoServico = serializer.Deserialize<List<RetornoTipo3>>(response);

                        // An empty list is treated as an error answer: the same text is read as
                        // RetornoServico, and only its first status entry is kept.
                        if (retornoServico.Count.Equals(0))
                        {
                            var erroServico = serializer.Deserialize<RetornoServico>(response);
                            status.Retorno = erroServico.Status[0].Retorno;
                            status.Msg = erroServico.Status[0].Msg;
                            status.Stat = erroServico.Status[0].Stat;
                            status.http_status = erroServico.Status[0].http_status;
                        }
                        else
                        {
                            // Each entry is read as either a status or a result. When several of
                            // one kind arrive, the last one wins, and only element [0] of each
                            // inner array is used.
                            foreach (var aux in retornoServico)
                            {
                                if (aux.Status != null)
                                {
                                    var vStatus = aux.Status;

                                    status.Retorno = vStatus[0].Retorno;
                                    status.Msg = vStatus[0].Msg;
                                    status.Stat = vStatus[0].Stat;
                                    status.http_status = vStatus[0].http_status;
                                }
                                else if (aux.Resultado != null)
                                {

                                    var vResultado = aux.Resultado;

                                    resultado.name = vResultado[0].name;
                                    resultado.extension = vResultado[0].extension;
                                    resultado.s3_key = vResultado[0].s3_key;
                                    resultado.big_thumbnail = vResultado[0].big_thumbnail;
                                }
                            }
                        }

                        // Decides on the Tipo3 status. "999" marks the item failed (state 3).
                        // "000", or any status with Retorno false, only records a message and
                        // leaves the state as it was. Anything else goes on to fetch the file.
                        // Example: Stat "000" saves the message "Consulta Canhoto: ..." with the
                        // state unchanged.
                        if (status.Stat.Equals("999"))
                        {
                            item.IntegracaoComprovante = 3;
                            item.IntegracaoComprovantemsgErro =
                                string.Format("Erro: {0} - Status: {1} - Http_Status: {2} - CNPJ Emissor: {3}, Nr. NF: {4}, Série: {5}",
                                status.Msg, status.Stat, status.http_status, item.ChaveAcesso.Substring(6, 14),
                                item.NumeroNotaFiscal, item.SerieNotaFiscal);
                            LogProvider.LogAtual.AddMensagem(item.IntegracaoComprovantemsgErro, TipoMensagemLog.None);
                        }
                        else if (status.Stat.Equals("000"))
                        {
                            item.IntegracaoComprovantemsgErro = 
                                string.Format("Consulta Canhoto: {0} - Status: {1} - Http_Status: {2} - CNPJ Emissor: {3}, Nr. NF: {4}, Série: {5}",
                                status.Msg, status.Stat, status.http_status, item.ChaveAcesso.Substring(6, 14), 
                                item.NumeroNotaFiscal, item.SerieNotaFiscal);
                            LogProvider.LogAtual.AddMensagem(item.IntegracaoComprovantemsgErro, TipoMensagemLog.None);
                        }
                        else if (!status.Retorno)
                        {
                            item.IntegracaoComprovantemsgErro = 
                                string.Format("Consulta Canhoto Erro: {0} - Status: {1} - Http_Status: {2} - CNPJ Emissor: {3}, Nr. NF: {4}, Série: {5}",
                                status.Msg, status.Stat, status.http_status, item.ChaveAcesso.Substring(6, 14), 
                                item.NumeroNotaFiscal, item.SerieNotaFiscal);
                            LogProvider.LogAtual.AddMensagem(item.IntegracaoComprovantemsgErro, TipoMensagemLog.None);
                        }
                        else 
                        {

                            // The Tipo4 template takes the Tipo3 result's big_thumbnail as {0};
                            // the same serializer instance parses this second answer.
                            restUrl = string.Format(urlTipo4, resultado.big_thumbnail);

                            restCliente = new RestCliente(restUrl.Trim());
                            response = restCliente.MakeRequest();

                            var retornoServicoDocumento = serializer.Deserialize<List<RetornoTipo4>>(response);

                            if (retornoServicoDocumento.Count.Equals(0))
                            {
                                var erroServico = serializer.Deserialize<RetornoServico>(response);
                                status.Retorno = erroServico.Status[0].Retorno;
                                status.Msg = erroServico.Status[0].Msg;
                                status.Stat = erroServico.Status[0].Stat;
                                status.http_status = erroServico.Status[0].http_status;
                            }
                            else
                            {
                                // Reads entries as for Tipo3, but a status goes into statusTipo4
                                // and a result is a single string, the Base64 file.
                                foreach (var aux in retornoServicoDocumento)
                                {
                                    if (aux.Status != null)
                                    {
                                        var vStatus = aux.Status;

                                        statusTipo4.Retorno = vStatus[0].Retorno;
                                        statusTipo4.Msg = vStatus[0].Msg;
                                        statusTipo4.Stat = vStatus[0].Stat;
                                        statusTipo4.http_status = vStatus[0].http_status;
                                    }
                                    else if (aux.Resultado != null)
                                    {

                                        var vResultado = aux.Resultado;
                                        documento = vResultado[0];

                                    }
                                }

                                // A Tipo4 status entry whose Stat is null is ignored; without a
                                // usable Tipo4 status, the successful Tipo3 status leads on to the
                                // save branch.
                                if (statusTipo4.Stat != null)
                                {
                                    status = statusTipo4;
                                }
                            }

                            // These checks read the Tipo3 status, which is overwritten by the
                            // Tipo4 error object or by a status entry in the Tipo4 list.
                            if (status.Stat.Equals("999"))
                            {
                                item.IntegracaoComprovante = 3;
                                item.IntegracaoComprovantemsgErro =
                                    string.Format("Erro: {0} Status: {1} Http_Status: {2} CNPJ Emissor: {3}, Nr. NF: {4}, Serie: {5}", 
                                    status.Msg, status.Stat, status.http_status, item.ChaveAcesso.Substring(6, 14), 
                                    item.NumeroNotaFiscal, item.SerieNotaFiscal);
                                LogProvider.LogAtual.AddMensagem(item.IntegracaoComprovantemsgErro, TipoMensagemLog.None);
                            }
                            else if (status.Stat.Equals("996"))
                            {
                                // Like "000" above, "996" records a message only, with no state
                                // change.
                                item.IntegracaoComprovantemsgErro =
                                    string.Format("Consulta Arquivo Byte: {0} - Status: {1} - Http_Status: {2} - CNPJ Emissor: {3}, Nr. NF: {4}, Série: {5}",
                                    status.Msg, status.Stat, status.http_status, item.ChaveAcesso.Substring(6, 14), 
                                    item.NumeroNotaFiscal, item.SerieNotaFiscal);
                                LogProvider.LogAtual.AddMensagem(item.IntegracaoComprovantemsgErro, TipoMensagemLog.None);
                            }
                            else if (!status.Retorno)
                            {
                                item.IntegracaoComprovantemsgErro =
                                    string.Format("Consulta Arquivo Byte Erro: {0} - Status: {1} - Http_Status: {2} - CNPJ Emissor: {3}, Nr. NF: {4}, Série: {5}",
                                    status.Msg, status.Stat, status.http_status, item.ChaveAcesso.Substring(6, 14),
                                    item.NumeroNotaFiscal, item.SerieNotaFiscal);
                                LogProvider.LogAtual.AddMensagem(item.IntegracaoComprovantemsgErro, TipoMensagemLog.None);
                            }
                            else //deu tudo certo la em cima, grave o arquivo
                            {


                                // documento is null when Tipo4 sent no result entry.
                                // FromBase64String then throws and the general handler sets state
                                // 3; invalid Base64 ends the same way.
                                var bytes = Convert.FromBase64String(documento);

                                // The file name and extension come from the Tipo3 result. Only a
                                // true return goes on; false leaves the state and the previous
                                // message unchanged, so only the attempt count and date are saved.
                                if (comp.gravaArquivoBinario(bytes, item.Grupo, item.Empresa, item.Filial, item.Unidade, item.DiferenciadorNumero,
                                                item.Serie, item.Numero, 6, resultado.name, resultado.extension, item.ChaveAcesso, item.ChaveAcesso.Substring(6, 14),
                                                item.NumeroNotaFiscal))
                                {
                                    // Set before the occurrence steps below. If any of them
                                    // throws, the general handler overwrites this with 3, even
                                    // though the file is already stored.
                                    item.IntegracaoComprovante = 2;

                                    var bllOcorrencia = new BLL.Ocorrencia();
                                    // The occurrence configured for this group and company is
                                    // looked up first. Its code then selects the matching
                                    // occurrence on this nota fiscal, whose date becomes the
                                    // digital receipt date.
                                    using (var ocorrencia = bllOcorrencia.SelectOcorrenciaEasyDoc(item.Grupo, item.Empresa))
                                    {
                                        if (ocorrencia != null)
                                        {
                                            var bllOcorrenciaCTNF = new BLL.Conhecimento_NotaFiscal_Ocorrencia();
                                            using (var ocorrenciaCTNF = bllOcorrenciaCTNF.SelectOcorrenciaEspecifica(item.Grupo,
                                                                        item.Empresa, item.Filial, item.Unidade,
                                                                        item.DiferenciadorNumero, item.Serie,
                                                                        item.Numero, item.Filial, item.Unidade,
                                                                        item.NumeroNotaFiscal, ocorrencia.Codigo))
                                            {
                                                if (ocorrenciaCTNF != null)
                                                {
                                                    var bllConhecimentoNotaFiscal = new BLL.Conhecimento_NotaFiscal();
                                                    //conhecimento nota fiscal, set data baixa
                                                    using (var conhecimentoNotaFiscal = bllConhecimentoNotaFiscal.Select(item.Grupo,
                                                                                item.Empresa, item.Filial, item.Unidade,
                                                                                item.DiferenciadorNumero, item.Serie,
                                                                                item.Numero, item.NumeroNotaFiscal))
                                                    {
                                                        // The update writes the occurrence date, a fixed
                                                        // user code and the item's Filial and Unidade, and
                                                        // it goes through a second Conhecimento_NotaFiscal
                                                        // BLL instance.
                                                        conhecimentoNotaFiscal.DtComprovanteDigital = ocorrenciaCTNF.DtOcorrencia;
                                                        conhecimentoNotaFiscal.UsuarioBaixaComprovanteDigital = 1;

                                                        conhecimentoNotaFiscal.FilialBaixaCanhoto = item.Filial;
                                                        conhecimentoNotaFiscal.UnidadeBaixaCanhoto = item.Unidade;
                                                            
                                                        using (var bllConhecimentoNotaFiscal2 = new BLL.Conhecimento_NotaFiscal())
                                                        {
                                                            bllConhecimentoNotaFiscal2.Update(conhecimentoNotaFiscal);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A missing occurrence fails this item only: the
                                                    // general handler records the message and state 3,
                                                    // and the loop moves on.
                                                    throw new Exception(
                                                        string.Format("Não foi localizado a ocorrência {0} no Documento Fiscal com a chave Grupo/Empresa/Filial/Unidade/Diferenciador Numero/Serie/Numero/Numero Nota Fiscal ", ocorrencia.Codigo) +
                                                        string.Format("{0}/{1}/{2}/{3}/{4}/{5}/{6}/{7}.", item.Grupo,
                                                                            item.Empresa, item.Filial, item.Unidade,
                                                                            item.DiferenciadorNumero, item.Serie,
                                                                            item.Numero, item.NumeroNotaFiscal));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            throw new Exception(
                                                string.Format(
                                                    "Não existe ocorrência configurada para EasyDoc para chave Grupo/Empresa {0}/{1}.",
                                                    item.Grupo, item.Empresa));
                                        }
                                    }


                                }

                            }

                        }

                        // The only save on the normal path, after whichever branch ran; the
                        // message and state are already on the item.
                        bll.Update(item);


                    }
                    catch (UriFormatException ex)
                    {
                        LogProvider.LogAtual.AddMensagem(ex.Message, TipoMensagemLog.None);
                        item.IntegracaoComprovante = 3;
                        item.IntegracaoComprovantemsgErro = string.Format("Erro: {0} - URL Tipo3: {1} - URL Tipo4: {2}", 
                                                                          ex.Message, url, urlTipo4);
                        bll.Update(item);
                        LogProvider.LogAtual.AddMensagem(item.IntegracaoComprovantemsgErro, TipoMensagemLog.None);
                    }
                    catch (Exception ex)
                    {
                        LogProvider.LogAtual.AddMensagem(ex.Message, TipoMensagemLog.None);
                        item.IntegracaoComprovante = 3;
                        item.IntegracaoComprovantemsgErro = 
                            string.Format("Ocorreu um erro no processo de importação da EasyDoc. Erro: {0} CNPJ Emissor: {1}, Nr. NF: {2}, Serie: {3}", 
                                                                          ex.Message, 
                                                                          item.ChaveAcesso != null && item.ChaveAcesso.Length >= 20 ? item.ChaveAcesso.Substring(6, 14) : item.ChaveAcesso, 
                                                                          item.NumeroNotaFiscal, item.SerieNotaFiscal);
                        bll.Update(item);
                        LogProvider.LogAtual.AddMensagem(item.IntegracaoComprovantemsgErro, TipoMensagemLog.None);

                    }
                }


            }

        }
    }
}
