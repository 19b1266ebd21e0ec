/*
 * Sends trips, trip cancellations, tracking technologies and vehicles to the Apisul
 * risk-management web service and turns each response into RetornoWSDrateVio results. Trips and
 * cancellations follow the same path. The web-service configuration is looked up either by GR
 * sequence or by the document key. The BLL then generates the XML file. If the generation batch
 * logged problems, the file is stored and failures are returned without sending anything.
 * Otherwise the XML is deserialized, sent with a LOGIN built from the configuration, and the
 * request and response are stored in the database and on disk before the response is mapped and
 * the source document or GR record is updated. The connection given to the constructor is shared
 * by every database call.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Util.Helpers;

using DrateVio.Virtual.Services.WS.SolriRa.Apisul;
using System.Xml;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Sending, storing and mapping are coordinated here for every operation. The public methods
    /// call the private Grava*, GeraRetorno* and SaveXml helpers, and EnviarViagens and
    /// EnviarManifestoXML both delegate the actual send to TransmitirDUV.
    /// </summary>
    public class Apisul
    {
        #region Construtores
        /// <summary>
        /// Set once in the constructor and passed unchanged to every BLL call in this class. It is
        /// not checked for null here.
        /// </summary>
        private PelvivioConnection conexao;
        public Apisul(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        #endregion Construtores

        #region Métodos Públicos

        #region EnviarViagens
        /// <summary>
        /// Envia uma lista de DUVs para a gerenciadora
        /// </summary>
        /// <param name="pDUVList">Lista de DUVs</param>
        /// <returns>Recebendo se foi enviado com sucesso ou não e um log com o resultado para cada DUV enviado separadamente</returns>
        public List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> EnviarViagens(List<DrateVio.Virtual.Types.SolriRa.DUVResumido> pDUVList)
        {
            // With an empty input list no work is done and this empty list is returned. A null
            // list throws NullReferenceException at the Count check below, before any item is
            // processed.
            List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> listaRetorno = new List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio>();

            if (pDUVList.Count > 0)
            {
                // Items are handled one by one. An exception in one item becomes a single Falha
                // result for that item, and the loop goes on with the next.
                foreach (var item in pDUVList)
                {
                    try
                    {
                        DrateVio.Virtual.Types.SolriRa.Configuracao configuracaoWS = null;
                        // When SequenciaGR is 0, the configuration is looked up by document type
                        // and the seven key fields. Any other value looks it up by the GR sequence
                        // alone.
                        if (item.SequenciaGR == 0)
                            configuracaoWS = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, item.TipoDocumento, item.Grupo, item.Empresa, item.Filial, item.Unidade, item.DiferenciadorNumero, item.Serie, item.NumeroSequencia);
                        else
                            configuracaoWS = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, item.SequenciaGR);

                        string arquivo;
                        // The generated XML text comes back through the out parameter, and the
                        // returned batch carries the generation log. The client code from the
                        // configuration is passed into the file. If configuracaoWS is null, the
                        // NullReferenceException here is caught below for this item.
                        var loteExportacaoEdi = DrateVio.Virtual.BLL.SolriRa.SolriRa.GeraArquivoViagem(conexao, 1, out arquivo, DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Apisul, DrateVio.Virtual.Types.Enums.TipoDocumento.DUV, item.Grupo, item.Empresa, item.Filial, item.Unidade, item.DiferenciadorNumero, item.Serie, item.NumeroSequencia, configuracaoWS.LoginWS.CodigoCliente);
                        // A non-empty ChildLog stops the send. Each log entry becomes its own
                        // Falha result, and the generated file is stored with a null response.
                        // GravaArquivosDB turns that null response into an empty string.
                        if (loteExportacaoEdi.ChildLog.Count > 0)
                        {
                            listaRetorno.AddRange(GeraRetornoWSDrateVioLoteExportacaoEDI(loteExportacaoEdi, item));
                            GravaArquivosDB(item, arquivo, null, (int)DrateVio.Virtual.Types.SolriRa.Enums.OperacaoWS.EnviarViagens);
                        }
                        else
                        {
                            // TransmitirDUV catches its own exceptions, so failures after this
                            // point come back as results rather than reaching the catch below.
                            listaRetorno.AddRange(TransmitirDUV(item, configuracaoWS, arquivo));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The result keeps the item's key fields, so the caller can tell which DUV
                        // failed.
                        listaRetorno.Add(GeraRetornoWSDrateVioException(ex, item));
                    }
                }
            }

            return listaRetorno;
        }
        #endregion

        #region EnviarManifestoXML
        /// <summary>
        /// Método para envio de um arquivo xml (apisul) referente a uma viagem (gravação posterior dentro da DAL da Gerenciadora de Risco).
        /// </summary>
        /// <param name="pCaminhoArquivo">Arquivo xml do apisul</param>
        public List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> EnviarManifestoXML(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string pCaminhoArquivo)
        {
            // Unlike the per-item errors in EnviarViagens, a missing file is thrown to the caller
            // as IOException instead of being returned as a result.
            if (!System.IO.File.Exists(pCaminhoArquivo))
                throw new System.IO.IOException(string.Format("Arquivo {0} não existe.", pCaminhoArquivo));

            // Only the key fields and TipoDocumento are filled. SequenciaGR is not set here, so
            // the GR branch TransmitirDUV takes depends on that property's default.
            var duv = new DrateVio.Virtual.Types.SolriRa.DUVResumido() { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorNumero = pDiferenciadorNumero, Serie = pSerie, NumeroSequencia = pNumero, TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento.DUV };

            // This lookup runs outside any try block, so a failure here propagates to the caller.
            // There is also no ChildLog check in this path: the file content is sent as read.
            var configuracaoWS = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, duv.TipoDocumento, duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia);

            string arquivo = "";
            // The whole file is read as one string. TransmitirDUV parses it, and malformed XML
            // comes back as a Falha result.
            using (var sr = new System.IO.StreamReader(pCaminhoArquivo))
            {
                arquivo = sr.ReadToEnd();
                sr.Close();
            }

            var aux = TransmitirDUV(duv, configuracaoWS, arquivo);

            return aux;
        }
        #endregion EnviarManifestoXML

        #region CancelarViagem

        /// <summary>
        /// pSequenciaGR selects how the configuration is found. When it is greater than 0, the GR
        /// record is also marked Cancelado after a cancellation with no messages. pJustificativa is
        /// used only for that GR update.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio CancelarViagem(DrateVio.Virtual.Types.Enums.TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia, long pSequenciaGR = 0, string pJustificativa = "")
        {
            // This object serves two roles: it is the key record passed where a DUVResumido is
            // expected, and it is the default result. The early-return and exception paths both
            // return it, or build their result from it, with only the key fields set.
            var duvCancelamento = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio()
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero,
                Serie = pSerie,
                NumeroSequencia = pNumeroSequencia
            };

            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno;
            try
            {
                DrateVio.Virtual.Types.SolriRa.Configuracao configuracaoWS;
                if (pSequenciaGR == 0)
                    configuracaoWS = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia);
                else
                    configuracaoWS = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, pSequenciaGR);

                string arquivo;
                var loteExportacaoEdi = DrateVio.Virtual.BLL.SolriRa.SolriRa.GeraArquivoCancelamento(conexao, 1, out arquivo, DrateVio.Virtual.Types.SolriRa.Enums.GerenciadoraRisco.Apisul, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia, configuracaoWS.LoginWS.CodigoCliente);
                // When the cancellation file has ChildLog entries, the message from the batch is
                // recorded and the file is stored. The file is then not sent, and the batch
                // message is returned as a Falha result.
                if (loteExportacaoEdi.ChildLog.Count > 0)
                {
                    duvCancelamento.Mensagem = DrateVio.Virtual.BLL.LoteExportacaoEdi.GeraMsgLote(loteExportacaoEdi);
                    duvCancelamento.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    GravaArquivosDB(duvCancelamento, arquivo, null, (int)DrateVio.Virtual.Types.SolriRa.Enums.OperacaoWS.CancelarViagem);
                    return duvCancelamento;
                }

                // Any failure from here on, including malformed XML or an objCancel that does not
                // deserialize, is caught below and becomes a Falha result.
                var doc = new XmlDocument();
                doc.LoadXml(arquivo);
                // Desserializa objeto CancelSMP informado no arquivo de Cancelamento
                var cancelSMP = DrateVio.Virtual.Util.Helpers.Serializacao.DeSerialize<objCancel>(doc);

                // The numeric client code is converted to decimal for LOGIN. It is then sent again
                // as a string in the CancelSMP call.
                var login = new LOGIN();
                login.CD_CLIENTE = Convert.ToDecimal(configuracaoWS.LoginWS.CodigoCliente);
                login.DS_USUARIO = configuracaoWS.LoginWS.Usuario;
                login.DS_SENHA = configuracaoWS.LoginWS.Senha;

                // The service client gets its URL and the LOGIN header value from the
                // configuration loaded above.
                var retornoCancelamento = new ApisulIntegracaoOBJ()
                {
                    Url = configuracaoWS.LoginWS.URL,
                    LOGINValue = login
                }.CancelSMP(login.CD_CLIENTE.ToString(), cancelSMP);

                // The database gets the re-serialized cancelSMP object as the request, but the
                // disk copy saved under "CancelSMP" gets the originally parsed document. Both
                // copies get the same serialized response.
                var docRetCancel = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(retornoCancelamento);
                GravaArquivos(duvCancelamento, DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(cancelSMP), docRetCancel, (int)DrateVio.Virtual.Types.SolriRa.Enums.OperacaoWS.CancelarViagem);

                // The disk file is named with the document sequence number. An exception here is
                // caught as a Falha even though the database copy was already written.
                SaveXml("CancelSMP", pNumeroSequencia.ToString(), doc, docRetCancel);

                // SequenciaGR is set only on this path. The early return above therefore never
                // triggers a GR update, even if pSequenciaGR was given.
                duvCancelamento.SequenciaGR = pSequenciaGR;
                retorno = GeraRetornoWSDrateVio(retornoCancelamento, duvCancelamento, pJustificativa);
            }
            catch (Exception ex)
            {
                retorno = GeraRetornoWSDrateVioException(ex, duvCancelamento);
            }

            return retorno;
        }

        #endregion CancelarViagem

        #region EnviarTecnologia
        /// <summary>
        /// Envia informações referentes a uma tecnologia para a gerenciadora
        /// </summary>
        /// <param name="pLoginWS">Credencial de login do ws da gerenciadora</param>
        /// <param name="pCodigoFabricante">Código da tecnologia</param>
        /// <param name="pNumeroIdentificacao">Identificador da Tecnologia</param>
        /// <returns>Recebendo se foi enviado com sucesso ou não e um log com o resultado para cada DUV enviado separadamente</returns>
        public List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> EnviarTecnologia(DrateVio.Virtual.Types.SolriRa.LoginWS pLoginWS, int pCodigoFabricante, string pNumeroIdentificacao)
        {
            // Passes a null DUV, so nothing is stored in the database for this call.
            return EnviarTecnologia(pLoginWS, pCodigoFabricante, pNumeroIdentificacao, null);
        }

        /// <summary>
        /// Envia informações referentes a uma tecnologia para a gerenciadora
        /// </summary>
        /// <param name="pLoginWS">Credencial de login do ws da gerenciadora</param>
        /// <param name="pCodigoFabricante">Código da tecnologia</param>
        /// <param name="pNumeroIdentificacao">Identificador da Tecnologia</param>
        /// <returns>Recebendo se foi enviado com sucesso ou não e um log com o resultado para cada DUV enviado separadamente</returns>
        public List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> EnviarTecnologia(DrateVio.Virtual.Types.SolriRa.LoginWS pLoginWS, int pCodigoFabricante, string pNumeroIdentificacao, DrateVio.Virtual.Types.SolriRa.DUV pDUV)
        {
            List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> retorno = new List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio>();

            // Only the manufacturer code and identifier are filled in the TECNOLOGIA element that
            // gets wrapped and sent.
            var objSetTecnologia = new DrateVio.Virtual.Services.WS.SolriRa.Apisul.objSetTecnologiaTECNOLOGIA()
            {
                CD_FABRICANTE = pCodigoFabricante,
                NU_IDENTIFICADOR = pNumeroIdentificacao
            };

            var objTecnologia = new DrateVio.Virtual.Services.WS.SolriRa.Apisul.objSetTecnologia();
            objTecnologia.TECNOLOGIA = objSetTecnologia;

            // The LOGIN is built from the credential passed in rather than from a configuration
            // lookup, so this method does no database reads.
            var cdCliente = Convert.ToDecimal(pLoginWS.CodigoCliente);
            var login = new DrateVio.Virtual.Services.WS.SolriRa.Apisul.LOGIN();
            login.CD_CLIENTE = cdCliente;
            login.DS_USUARIO = pLoginWS.Usuario;
            login.DS_SENHA = pLoginWS.Senha;

            // Any exception from the web-service call propagates to the caller. No Falha result is
            // built here, unlike in the trip methods.
            var retornoSetTecnologia = new ApisulIntegracaoOBJ()
            {
                Url = pLoginWS.URL,
                LOGINValue = login
            }.SetTecnologia(objTecnologia);

            // Storage happens only when a DUV is given, through GravaArquivosOld keyed by that
            // DUV. The stored request is the inner TECNOLOGIA object, not the objSetTecnologia
            // wrapper that was sent.
            if (pDUV != null)
                GravaArquivosOld(pDUV, DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(objSetTecnologia), DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(retornoSetTecnologia), (int)DrateVio.Virtual.Types.SolriRa.Enums.OperacaoWS.EnviarTecnologia);
            // The result list is built from the response's ERROS and AVISOS events, each tagged
            // with the manufacturer code and identifier.
            return GeraRetornoWSDrateVio(retornoSetTecnologia, pCodigoFabricante, pNumeroIdentificacao);
        }
        #endregion EnviarTecnologia    

        #region EnviarVeiculo
        /// <summary>
        /// Envia informações referentes a um veiculo para a gerenciadora
        /// </summary>
        /// <param name="pLoginWS">Credencial de login do ws da gerenciadora</param>
        /// <param name="pPlacaVeiculo">Placa do Veículo</param>
        /// <param name="pDUV">DUV</param>
        /// <returns>Recebendo se foi enviado com sucesso ou não e um log com o resultado para cada DUV enviado separadamente</returns>
        public List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> EnviarVeiculo(DrateVio.Virtual.Types.SolriRa.LoginWS pLoginWS, string pPlacaVeiculo, DrateVio.Virtual.Types.SolriRa.DUV pDUV)
        {
            List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> retorno = new List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio>();

            // The plate is resolved to a full vehicle record. That record's registration country,
            // state and city feed the city-code lookup below.
            var veiculoCompleto = new DrateVio.Virtual.BLL.SolriRa.SolriRa(conexao).CarregaVeiculo(pPlacaVeiculo);

            // The city code is fetched from the web service through ApisulConsulta and converted
            // to decimal. It is the only field set on the VEICULO element here.
            var objSetVeiculo = new DrateVio.Virtual.Services.WS.SolriRa.Apisul.objSetVeiculoVEICULO()
            {
                CD_CIDADE = Convert.ToDecimal(ApisulConsulta.BuscaCodigoCidadeWS(pLoginWS, veiculoCompleto.PaisEmplacamento, veiculoCompleto.UfEmplacamento, veiculoCompleto.CidadeEmplacamento))
            };

            var objVeiculo = new DrateVio.Virtual.Services.WS.SolriRa.Apisul.objSetVeiculo();
            objVeiculo.VEICULO = objSetVeiculo;

            var cdCliente = Convert.ToDecimal(pLoginWS.CodigoCliente);
            var login = new DrateVio.Virtual.Services.WS.SolriRa.Apisul.LOGIN();
            login.CD_CLIENTE = cdCliente;
            login.DS_USUARIO = pLoginWS.Usuario;
            login.DS_SENHA = pLoginWS.Senha;

            var retornoSetVeiculo = new ApisulIntegracaoOBJ()
            {
                Url = pLoginWS.URL,
                LOGINValue = login
            }.SetVeiculo(objVeiculo);

            // As with technologies, storage needs a DUV and keeps the inner VEICULO object as the
            // request.
            if (pDUV != null)
                GravaArquivosOld(pDUV, DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(objSetVeiculo), DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(retornoSetVeiculo), (int)DrateVio.Virtual.Types.SolriRa.Enums.OperacaoWS.EnviarVeiculo);
            // Every result is tagged with the plate, so callers can match the messages to the
            // vehicle.
            return GeraRetornoWSDrateVio(retornoSetVeiculo, pPlacaVeiculo);
        }

        #endregion EnviarVeiculo

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Método deve ser utilizado apenas para DUVs que possuem somente 1 CRT (que possui DUV = 1)
        /// </summary>
        private void GravaArquivos(DrateVio.Virtual.Types.SolriRa.DUVResumido pDUVResumido, System.Xml.XmlDocument pArquivoEnvio, System.Xml.XmlDocument pArquivoRetorno, int pOperacao)
        {
            // Stored files for the same document key and operation are deleted before the insert,
            // so a resend replaces the earlier request/response pair instead of adding a second
            // one.
            DrateVio.Virtual.BLL.ArquivoGerenciadoraRisco.Delete(conexao, pDUVResumido.Grupo, pDUVResumido.Empresa, pDUVResumido.Filial, pDUVResumido.Unidade, pDUVResumido.DiferenciadorNumero, pDUVResumido.Serie, pDUVResumido.NumeroSequencia, pOperacao);

            DrateVio.Virtual.Types.ArquivoGerenciadoraRisco arquivoGerenciadoraRisco = new DrateVio.Virtual.Types.ArquivoGerenciadoraRisco();
            // Each insert draws a new sequence from the database, because the old record was
            // removed above.
            arquivoGerenciadoraRisco.Sequencia = DrateVio.Virtual.BLL.ArquivoGerenciadoraRisco.GeraSequencia(conexao);
            arquivoGerenciadoraRisco.GrupoDocumentoOrigem = pDUVResumido.Grupo;
            arquivoGerenciadoraRisco.EmpresaDocumentoOrigem = pDUVResumido.Empresa;
            arquivoGerenciadoraRisco.FilialDocumentoOrigem = pDUVResumido.Filial;
            arquivoGerenciadoraRisco.UnidadeDocumentoOrigem = pDUVResumido.Unidade;
            arquivoGerenciadoraRisco.DiferenciadorNumeroDocumentoOrigem = pDUVResumido.DiferenciadorNumero;
            arquivoGerenciadoraRisco.SerieDocumentoOrigem = pDUVResumido.Serie;
            arquivoGerenciadoraRisco.NumeroSequenciaDocumentoOrigem = pDUVResumido.NumeroSequencia;
            arquivoGerenciadoraRisco.TipoArquivo = (int)DrateVio.Virtual.Types.SolriRa.Enums.TipoArquivoGR.XML;
            arquivoGerenciadoraRisco.DtInc = DateTime.Now;
            arquivoGerenciadoraRisco.ArquivoEnvio = pArquivoEnvio.OuterXml;
            // pArquivoRetorno must not be null here. GravaArquivosDB passes an empty XmlDocument
            // for a missing response, and its OuterXml is an empty string.
            arquivoGerenciadoraRisco.ArquivoRetorno = pArquivoRetorno.OuterXml;
            arquivoGerenciadoraRisco.Operacao = pOperacao;

            DrateVio.Virtual.BLL.ArquivoGerenciadoraRisco.Insert(conexao, arquivoGerenciadoraRisco);
        }

        /// <summary>
        /// Accepts the request and response as strings. The request must be well-formed XML, or
        /// LoadXml throws. A null response becomes an empty document, so ArquivoRetorno is stored
        /// as an empty string.
        /// </summary>
        private void GravaArquivosDB(DrateVio.Virtual.Types.SolriRa.DUVResumido pDUVResumido, string pArquivoEnvio, string pArquivoRetorno, int pOperacao)
        {
            XmlDocument doc = new XmlDocument();
            XmlDocument docRetorno = new XmlDocument();

            doc.LoadXml(pArquivoEnvio);
            if (pArquivoRetorno != null)
                docRetorno.LoadXml(pArquivoRetorno);

            GravaArquivos(pDUVResumido, doc, docRetorno, pOperacao);
        }

        /// <summary>
        /// Same delete-then-insert storage as GravaArquivos, but keyed by a full DUV. It is used
        /// only by EnviarTecnologia and EnviarVeiculo.
        /// </summary>
        [Obsolete("Use o metodo GravaArquivos")]
        private void GravaArquivosOld(DrateVio.Virtual.Types.SolriRa.DUV pDUV, System.Xml.XmlDocument pArquivoEnvio, System.Xml.XmlDocument pArquivoRetorno, int pOperacao)
        {
            DrateVio.Virtual.BLL.ArquivoGerenciadoraRisco.Delete(conexao, pDUV.Grupo, pDUV.Empresa, pDUV.Filial, pDUV.Unidade, pDUV.DiferenciadorNumero, pDUV.Serie, pDUV.NumeroSequencia, pOperacao);

            DrateVio.Virtual.Types.ArquivoGerenciadoraRisco arquivoGerenciadoraRisco = new DrateVio.Virtual.Types.ArquivoGerenciadoraRisco();
            arquivoGerenciadoraRisco.Sequencia = DrateVio.Virtual.BLL.ArquivoGerenciadoraRisco.GeraSequencia(conexao);
            arquivoGerenciadoraRisco.GrupoDocumentoOrigem = pDUV.Grupo;
            arquivoGerenciadoraRisco.EmpresaDocumentoOrigem = pDUV.Empresa;
            arquivoGerenciadoraRisco.FilialDocumentoOrigem = pDUV.Filial;
            arquivoGerenciadoraRisco.UnidadeDocumentoOrigem = pDUV.Unidade;
            arquivoGerenciadoraRisco.DiferenciadorNumeroDocumentoOrigem = pDUV.DiferenciadorNumero;
            arquivoGerenciadoraRisco.SerieDocumentoOrigem = pDUV.Serie;
            arquivoGerenciadoraRisco.NumeroSequenciaDocumentoOrigem = pDUV.NumeroSequencia;
            arquivoGerenciadoraRisco.TipoArquivo = (int)DrateVio.Virtual.Types.SolriRa.Enums.TipoArquivoGR.XML;
            arquivoGerenciadoraRisco.DtInc = DateTime.Now;
            arquivoGerenciadoraRisco.ArquivoEnvio = pArquivoEnvio.OuterXml;
            arquivoGerenciadoraRisco.ArquivoRetorno = pArquivoRetorno.OuterXml;
            arquivoGerenciadoraRisco.Operacao = pOperacao;

            DrateVio.Virtual.BLL.ArquivoGerenciadoraRisco.Insert(conexao, arquivoGerenciadoraRisco);
        }

        /// <summary>
        /// Builds one result per RETORNO of each VIAGEM, plus one per error event, each carrying
        /// the DUV key. For example, one VIAGEM with RETORNOS saved "S" and "N" plus one error
        /// gives three results: a Sucesso with NU_SMP, then two Falha results.
        /// </summary>
        private List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> GeraRetornoWSDrateVio(SetSMPNovoResult pSmpResult, DrateVio.Virtual.Types.SolriRa.DUVResumido pDuv)
        {
            List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> listaRetorno = new List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio>();

            // VIAGENS
            if (pSmpResult.VIAGENS != null)
            {
                foreach (SetSMPNovoResultVIAGEM viagem in pSmpResult.VIAGENS)
                {
                    foreach (ArrayOfAPISUL_RETORNOSetSMPNovoVIAGENSVIAGEMRETORNOSRETORNORETORNO retorno in viagem.RETORNOS)
                    {
                        DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio duvRetorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio()
                        {
                            Grupo = pDuv.Grupo,
                            Empresa = pDuv.Empresa,
                            Filial = pDuv.Filial,
                            Unidade = pDuv.Unidade,
                            DiferenciadorNumero = pDuv.DiferenciadorNumero,
                            Serie = pDuv.Serie,
                            NumeroSequencia = pDuv.NumeroSequencia
                        };

                        duvRetorno.Mensagem = retorno.DS_MENSAGEM;
                        // CD_RESULTADO is kept as the provider's numeric situation code on every
                        // trip result, successful or not.
                        duvRetorno.CodigoSituacaoGerenciadora = Convert.ToInt32(retorno.CD_RESULTADO);

                        // Only an exact, case-sensitive "S" counts as saved. NumeroSMP is filled
                        // only in that case.
                        if (retorno.DS_SALVO.Equals("S"))
                        {
                            duvRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                            duvRetorno.NumeroSMP = viagem.NU_SMP;
                        }
                        else
                            duvRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;

                        listaRetorno.Add(duvRetorno);
                        Console.WriteLine(duvRetorno.Mensagem);
                    }
                }
            }

            // ERROS
            if (pSmpResult.ERROS != null)
            {
                // Error events carry no per-trip data, so each event is prefixed with the
                // rejection text and marked Falha.
                foreach (SetSMPNovoResultERROSEVENTO erro in pSmpResult.ERROS.EVENTO)
                {
                    DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio duvRetorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio()
                    {
                        Grupo = pDuv.Grupo,
                        Empresa = pDuv.Empresa,
                        Filial = pDuv.Filial,
                        Unidade = pDuv.Unidade,
                        DiferenciadorNumero = pDuv.DiferenciadorNumero,
                        Serie = pDuv.Serie,
                        NumeroSequencia = pDuv.NumeroSequencia
                    };
                    duvRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + erro.Value;
                    duvRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    listaRetorno.Add(duvRetorno);
                    Console.WriteLine(duvRetorno.Mensagem);
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// The message is the exception message, a tab, then the inner exception's text. A null
        /// inner exception formats as empty, so "Timeout" becomes "Timeout\t".
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio GeraRetornoWSDrateVioException(Exception pEx, DrateVio.Virtual.Types.SolriRa.DUVResumido pDuv)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio()
            {
                Grupo = pDuv.Grupo,
                Empresa = pDuv.Empresa,
                Filial = pDuv.Filial,
                Unidade = pDuv.Unidade,
                DiferenciadorNumero = pDuv.DiferenciadorNumero,
                Serie = pDuv.Serie,
                NumeroSequencia = pDuv.NumeroSequencia,

                SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha,
                Mensagem = string.Format("{0}\t{1}", pEx.Message, pEx.InnerException)
            };

            return retorno;
        }

        /// <summary>
        /// Produces one Falha per ChildLog entry, with Descricao and Complemento joined by a single
        /// space. No web-service data is involved in this path.
        /// </summary>
        private List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> GeraRetornoWSDrateVioLoteExportacaoEDI(DrateVio.Virtual.Types.LoteExportacaoEdi pLote, DrateVio.Virtual.Types.SolriRa.DUVResumido pDuv)
        {
            List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> listaRetorno = new List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio>();

            foreach (var loteLog in pLote.ChildLog)
            {
                DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio()
                {
                    Grupo = pDuv.Grupo,
                    Empresa = pDuv.Empresa,
                    Filial = pDuv.Filial,
                    Unidade = pDuv.Unidade,
                    DiferenciadorNumero = pDuv.DiferenciadorNumero,
                    Serie = pDuv.Serie,
                    NumeroSequencia = pDuv.NumeroSequencia,

                    SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha,
                    Mensagem = string.Format("{0} {1}", loteLog.Descricao, loteLog.Complemento)
                };

                listaRetorno.Add(retorno);
            }

            return listaRetorno;
        }

        /// <summary>
        /// ERROS are processed before AVISOS so that isError is known when notices are marked. For
        /// example, one error and two notices give three Falha results, while zero errors and one
        /// notice give a single Sucesso. A response with neither section gives an empty list.
        /// </summary>
        private List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> GeraRetornoWSDrateVio(SetTecnologiaResult pTecnologiaResult, int pCodigoTecnologia, string pNumeroIdentificacaoRastreador)
        {
            List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> listaRetorno = new List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio>();

            var isError = false;
            if (pTecnologiaResult.ERROS != null)
            {
                foreach (SetTecnologiaResultERROSEVENTO evento in pTecnologiaResult.ERROS.EVENTO)
                {
                    var retornoWsDrateVio = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio() { CodigoTecnologia = pCodigoTecnologia, NumeroIdenticacaoRastreador = pNumeroIdentificacaoRastreador };
                    retornoWsDrateVio.Mensagem = evento.Value;
                    retornoWsDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    listaRetorno.Add(retornoWsDrateVio);
                    Console.WriteLine(retornoWsDrateVio.Mensagem);
                    isError = true;
                }
            }

            if (pTecnologiaResult.AVISOS != null)
            {
                foreach (SetTecnologiaResultAVISOSEVENTO evento in pTecnologiaResult.AVISOS.EVENTO)
                {
                    var retornoWsDrateVio = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio() { CodigoTecnologia = pCodigoTecnologia, NumeroIdenticacaoRastreador = pNumeroIdentificacaoRastreador };
                    retornoWsDrateVio.Mensagem = evento.Value;
                    retornoWsDrateVio.SituacaoEnvio = (isError ? DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha : DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso);
                    listaRetorno.Add(retornoWsDrateVio);
                    Console.WriteLine(retornoWsDrateVio.Mensagem);
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Uses the same rule as the technology overload: once any error event is present, every
        /// notice is marked Falha too. Each result carries only the plate.
        /// </summary>
        private List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> GeraRetornoWSDrateVio(SetVeiculoResult pVeiculoResult, string pPlacaVeiculo)
        {
            List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> listaRetorno = new List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio>();

            var isError = false;
            if (pVeiculoResult.ERROS != null)
            {
                foreach (SetVeiculoResultERROSEVENTO evento in pVeiculoResult.ERROS.EVENTO)
                {
                    var retornoWsDrateVio = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio() { PlacaVeiculo = pPlacaVeiculo };
                    retornoWsDrateVio.Mensagem = evento.Value;
                    retornoWsDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    listaRetorno.Add(retornoWsDrateVio);
                    Console.WriteLine(retornoWsDrateVio.Mensagem);
                    isError = true;
                }
            }

            if (pVeiculoResult.AVISOS != null)
            {
                foreach (SetVeiculoResultAVISOSEVENTO evento in pVeiculoResult.AVISOS.EVENTO)
                {
                    var retornoWsDrateVio = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio() { PlacaVeiculo = pPlacaVeiculo };
                    retornoWsDrateVio.Mensagem = evento.Value;
                    retornoWsDrateVio.SituacaoEnvio = (isError ? DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha : DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso);
                    listaRetorno.Add(retornoWsDrateVio);
                    Console.WriteLine(retornoWsDrateVio.Mensagem);
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Unlike the other mappers, this one builds a single result whose message collects every
        /// event line. Errors set Falha. A notice sets Falha or Sucesso depending on whether an
        /// error was seen. Any RETORNO saved as "S" sets Sucesso, even after an error.
        /// </summary>
        private DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio GeraRetornoWSDrateVio(CancelSMPResult pCancelResult, DrateVio.Virtual.Types.SolriRa.DUVResumido pDuvCancelamento, string pJustificativa)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio()
            {
                Grupo = pDuvCancelamento.Grupo,
                Empresa = pDuvCancelamento.Empresa,
                Filial = pDuvCancelamento.Filial,
                Unidade = pDuvCancelamento.Unidade,
                DiferenciadorNumero = pDuvCancelamento.DiferenciadorNumero,
                Serie = pDuvCancelamento.Serie,
                NumeroSequencia = pDuvCancelamento.NumeroSequencia,

                Mensagem = ""
            };

            var isError = false;
            if (pCancelResult.ERROS != null)
            {
                foreach (CancelSMPResultERROSEVENTO evento in pCancelResult.ERROS.EVENTO)
                {
                    retorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retorno.Mensagem += "[ERRO] " + evento.Value + Environment.NewLine;
                    // The whole accumulated message is written on each pass, not just the new
                    // line.
                    Console.WriteLine(retorno.Mensagem);
                    isError = true;
                }
            }

            if (pCancelResult.AVISOS != null)
            {
                foreach (CancelSMPResultAVISOSEVENTO evento in pCancelResult.AVISOS.EVENTO)
                {
                    retorno.Mensagem += "[AVISO] " + evento.Value + Environment.NewLine;
                    retorno.SituacaoEnvio = (isError ? DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha : DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso);
                    Console.WriteLine(retorno.Mensagem);
                }
            }

            if (pCancelResult.VIAGENS != null)
            {
                // Only the first VIAGEM is read; further entries are ignored.
                if (pCancelResult.VIAGENS[0].RETORNOS != null)
                {
                    foreach (ArrayOfAPISUL_RETORNOSetSMPNovoVIAGENSVIAGEMRETORNOSRETORNORETORNO viagemRetorno in pCancelResult.VIAGENS[0].RETORNOS)
                    {
                        if (viagemRetorno.DS_SALVO == "S")
                            retorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;

                        retorno.Mensagem += viagemRetorno.DS_MENSAGEM + Environment.NewLine;
                        Console.WriteLine(retorno.Mensagem);
                    }
                }
            }

            // A message stays empty only when none of the three sections contributed an entry.
            // Even a RETORNO with an empty DS_MENSAGEM adds a newline. So a response with only
            // saved RETORNOS returns Sucesso but does not update the GR record.
            if (retorno.Mensagem.Length == 0)
            {
                retorno.Mensagem = "SMP cancelada com sucesso!";
                retorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;

                #region Grava GR

                // The GR record is marked Cancelado with an empty SMP number, year 0 and the
                // caller's justification. This happens only when CancelarViagem set a positive
                // SequenciaGR.
                if (pDuvCancelamento.SequenciaGR > 0)
                    DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pDuvCancelamento.SequenciaGR, "", 0, DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado, pJustificativa);

                #endregion Grava GR
            }

            return retorno;
        }

        /// <summary>
        /// Returns whether the file's XML deserializes into objSMP. Loading sits outside the try,
        /// so a missing file or malformed XML throws instead of returning false.
        /// </summary>
        public bool TesteDeserializacao(string pCaminhoArquivo)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(pCaminhoArquivo);
            try
            {
                var x = Util.Helpers.Serializacao.DeSerialize<objSMP>(doc);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends one already-generated trip file. Any exception, from parsing through the database
        /// updates, is caught and replaces every result with one Falha.
        /// </summary>
        public List<DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio> TransmitirDUV(Types.SolriRa.DUVResumido duv,
                                                                      Types.SolriRa.Configuracao configuracaoWS,
                                                                      String arquivo)
        {
            List<Types.SolriRa.RetornoWSDrateVio> listaRetorno = new List<Types.SolriRa.RetornoWSDrateVio>();

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(arquivo);

                // The XML must match objSMP. A mismatch throws here, before anything is sent or
                // stored.
                objSMP objSMP = Util.Helpers.Serializacao.DeSerialize<objSMP>(doc);
                LOGIN login = new LOGIN();
                login.CD_CLIENTE = Convert.ToDecimal(configuracaoWS.LoginWS.CodigoCliente);
                login.DS_USUARIO = configuracaoWS.LoginWS.Usuario;
                login.DS_SENHA = configuracaoWS.LoginWS.Senha;

                var apisulIntegracaoOBJ = new ApisulIntegracaoOBJ();
                apisulIntegracaoOBJ.LOGINValue = login;
                apisulIntegracaoOBJ.Url = configuracaoWS.LoginWS.URL;

                // The client code goes both in the LOGIN header and as a string argument of
                // SetSMPNovo.
                var retSetSMPNovo = apisulIntegracaoOBJ.SetSMPNovo(login.CD_CLIENTE.ToString(), objSMP);

                var retDoc = Util.Helpers.Serializacao.Serialize(retSetSMPNovo);
                // Like the cancellation path, the database gets the re-serialized objSMP, while
                // the disk copy below gets the originally parsed document.
                this.GravaArquivos(duv, Util.Helpers.Serializacao.Serialize(objSMP), retDoc, (int)Types.SolriRa.Enums.OperacaoWS.EnviarViagens);

                // A failure while saving to disk lands in the catch after the database copy was
                // already written.
                this.SaveXml("SetSMPNovo", duv.NumeroSequencia.ToString(), doc, retDoc);

                var retornoWsDrateVioCorpList = GeraRetornoWSDrateVio(retSetSMPNovo, duv);
                // Envio sem GR
                if (duv.SequenciaGR == 0)
                {
                    // A single Sucesso result is enough to confirm the document, using NU_SMP from
                    // the first VIAGEM. If nothing succeeded, the no-GR path records nothing
                    // beyond the stored files.
                    if (retornoWsDrateVioCorpList.Exists(x => x.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso))
                    {
                        DrateVio.Virtual.BLL.SolriRa.SolriRa.ConfirmarEnvioArquivo(conexao,
                                                      duv.TipoDocumento,
                                                      duv.Grupo,
                                                      duv.Empresa,
                                                      duv.Filial,
                                                      duv.Unidade,
                                                      duv.DiferenciadorNumero,
                                                      duv.Serie,
                                                      duv.NumeroSequencia,
                                                      retSetSMPNovo.VIAGENS[0].NU_SMP);
                    }
                }
                else
                {
                    // Envio com GR
                    // Houve sucesso na integração
                    if (retornoWsDrateVioCorpList.Exists(x => x.SituacaoEnvio == DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso))
                    {
                        int anoViagem;
                        // An NU_ANO_SMP that does not convert is stored as year 0, and the GR is
                        // still marked Autorizado.
                        try { anoViagem = Convert.ToInt32(retSetSMPNovo.VIAGENS[0].NU_ANO_SMP); }
                        catch { anoViagem = 0; }

                        DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao,
                                                               duv.SequenciaGR,
                                                               retSetSMPNovo.VIAGENS[0].NU_SMP,
                                                               anoViagem,
                                                               DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado,
                                                               "Autorizado com sucesso.");
                    }
                    else
                    {
                        // Houve erro na integração => Atualiza o erro diretamente na GR
                        DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao,
                                                               duv.SequenciaGR,
                                                               "",
                                                               0,
                                                               DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Erro,
                                                               string.Join(",", retornoWsDrateVioCorpList.Select(x => x.Mensagem)));
                    }
                }

                // Results are added only after the confirmation or GR update returns. If one of
                // those calls throws, the caller gets only the exception result.
                listaRetorno.AddRange(retornoWsDrateVioCorpList);
            }
            catch (Exception ex)
            {
                listaRetorno.Add(GeraRetornoWSDrateVioException(ex, duv));
            }
            return listaRetorno;
        }

        /// <summary>
        /// Files go into year/month/day folders under the SolriRa service name and the "APISUL"
        /// partner, in a subfolder for the service operation.
        /// </summary>
        private void SaveXml(string pNomeServicoApisul, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            // The helper is configured fully before SaveXml is called, because DirectoryStyle and
            // the three names decide where the files go.
            var fileSystemHelper = new DrateVio.Virtual.Util.FileSystemHelper();

            fileSystemHelper.DirectoryStyle = DrateVio.Virtual.Util.Enums.DirectoryStyle.YearMonthDay;
            fileSystemHelper.ServiceName = DrateVio.Virtual.Services.Shared.Enums.TipoIntegracao.SolriRa.ToString();

            fileSystemHelper.PartnerName = "APISUL";
            fileSystemHelper.PartnerServiceName = pNomeServicoApisul;

            // The document sequence number passed in becomes the name complement for both the
            // request and the response file.
            fileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fileSystemHelper.Dispose();
        }

        #endregion Métodos Privados
    }
}
