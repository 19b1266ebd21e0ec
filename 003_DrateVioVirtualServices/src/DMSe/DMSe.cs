/*
 * Routes DMSe batch operations to the provider class that matches each batch's layout version, and
 * turns failures into a rejected result instead of an exception. Each public method starts from a
 * fresh RetornoWSDMSe built from the same five identifiers. Where needed, it loads the batch
 * through the BLL layer and validates it. It then either replaces that result with the provider's
 * own return or fills in the rejected status and the message. All methods share the connection
 * given to the constructor, using it for lookups, for building providers and for error logging.
 */
using System;
using System.Linq;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Types.DMSe.Enums;
using DrateVio.Virtual.Types.DMSe;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.DMSe
{
    /// <summary>
    /// The only field is the connection, so successive calls for different batches carry no state
    /// between them.
    /// </summary>
    public class DMSe
    {
        /// <summary>
        /// Used in every catch block for logging, so a null connection would make the error
        /// handling itself throw.
        /// </summary>
        private PelvivioConnection conexao;

        public DMSe(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        /// <summary>
        /// Transmite lote de DMSe
        /// </summary>
        public RetornoWSDMSe EnviarDMSe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, Int64 pNumerolote)
        {
            // Created before the try so the catch blocks always have an object to mark as
            // rejected, even when the lookup fails before any provider runs.
            RetornoWSDMSe vRetornoWSDMSe = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);

            try
            {
                //Carregar Lote
                DrateVio.Virtual.Types.DocumentoEletronicoLote vDocumentoEletronicoLote = new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao).Select(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                
                //Validar Lote
                if (vDocumentoEletronicoLote.NumeroLote == 0)
                {
                    // A NumeroLote of zero is taken to mean that Select found no matching batch.
                    throw new ArgumentException(string.Format("Processo Abortado! Numero lote não encontrado {0}", pNumerolote.ToString()));
                }

                // Only pending or previously rejected batches may be sent, so a rejected batch can
                // be resent but a batch in any other situation is aborted here.
                if (vDocumentoEletronicoLote.Situacao != (int)SituacaoLote.Pendente &&
                    vDocumentoEletronicoLote.Situacao != (int)SituacaoLote.Rejeitado)
                {
                    throw new ArgumentException(string.Format("Processo Abortado! Numero lote {0} está com a situação diferente de pendente ou rejeitado.", pNumerolote.ToString()));
                }

                // The layout version must match exactly; for example "4.0" falls to the default
                // case and the batch is rejected. Version 4.00 calls EnviarDMSTe rather than
                // EnviarDMSe.
                switch (vDocumentoEletronicoLote.VersaoLayout)
                {
                    //Enviar Lote
                    case "1.00":
                        Infisc vInfiscs = new Infisc(conexao);
                        // The provider's result replaces the initial one, so status and message
                        // come from the provider. If the provider throws, the initial object is
                        // the one marked rejected below.
                        vRetornoWSDMSe = vInfiscs.EnviarDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                        break;
                    case "4.00":
                        Infisc400 vInfisc400 = new Infisc400(conexao);
                        vRetornoWSDMSe = vInfisc400.EnviarDMSTe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                        break;
                    case "20.01":
                        Tecnosistemas100 vTecnoSistemas = new Tecnosistemas100(conexao);
                        vRetornoWSDMSe = vTecnoSistemas.EnviarDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                        break;
                    default:
                        throw new ArgumentException(string.Format("Processo Abortado! Numero Lote {0} está com a versão layout {1} não homologada", pNumerolote.ToString(), vDocumentoEletronicoLote.VersaoLayout));
                }

            }
            catch (ArgumentException vEx)
            {
                // Validation failures end here. The result is marked rejected with the same
                // message that is logged, and the method returns normally instead of rethrowing.
                vRetornoWSDMSe.SituacaoLoteDmse = SituacaoLoteDmse.Rejeitado;
                vRetornoWSDMSe.Mensagem = vEx.Message;
                conexao.WriteLineLog(vEx.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(vEx.StackTrace, TipoMensagemLog.Erro);
            }
            catch (Exception vEx)
            {
                if (vEx.Message != null) { vEx.Message.ToString(); }
                if (vEx.InnerException != null) { vEx.InnerException.ToString(); }
                if (vEx.StackTrace != null) { vEx.StackTrace.ToString(); }

                // Any other exception, including one thrown inside a provider, gets the same
                // treatment.
                vRetornoWSDMSe.SituacaoLoteDmse = SituacaoLoteDmse.Rejeitado;
                vRetornoWSDMSe.Mensagem = vEx.Message;
                conexao.WriteLineLog(vEx.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(vEx.StackTrace, TipoMensagemLog.Erro);
            }

            // Callers must read SituacaoLoteDmse and Mensagem to detect failure, since errors are
            // reported there rather than thrown.
            return vRetornoWSDMSe;
        }

        /// <summary>
        /// Consulta lote de DMSe
        /// </summary>
        public RetornoWSDMSe ConsultarDMSe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, Int64 pNumerolote)
        {
            RetornoWSDMSe vRetornoWSDMSe = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            
            try
            {
                // Always throws, so every call ends in the catch below and returns a rejected
                // result carrying this message, without loading the batch.
                throw new Exception("Método não homologado!");
            }
            catch (Exception vEx)
            {
                if (vEx.Message != null) { vEx.Message.ToString(); }
                if (vEx.InnerException != null) { vEx.InnerException.ToString(); }
                if (vEx.StackTrace != null) { vEx.StackTrace.ToString(); }

                vRetornoWSDMSe.SituacaoLoteDmse = SituacaoLoteDmse.Rejeitado;
                vRetornoWSDMSe.Mensagem = vEx.Message;
                conexao.WriteLineLog(vEx.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(vEx.StackTrace, TipoMensagemLog.Erro);
            }

            return vRetornoWSDMSe;
        }

        /// <summary>
        /// Consulta críticas do lote de DMSe
        /// </summary>
        public RetornoWSDMSe ConsultarCriticaDMSe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, Int64 pNumerolote)
        {
            RetornoWSDMSe vRetornoWSDMSe = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);

            try
            {
                //Carregar Lote
                DrateVio.Virtual.Types.DocumentoEletronicoLote vDocumentoEletronicoLote = new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao).Select(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);

                //Validar Lote
                if (vDocumentoEletronicoLote.NumeroLote == 0)
                {
                    // A missing batch raises a plain Exception here, which the single catch
                    // handles like any other. No situation check follows, so críticas can be
                    // queried for a batch in any situation.
                    throw new Exception(string.Format("Processo Abortado! Numero lote não encontrado {0}", pNumerolote.ToString()));
                }

                // Only 1.00 and 4.00 are handled; a 20.01 batch, which EnviarDMSe accepts, is
                // rejected by the default case.
                switch (vDocumentoEletronicoLote.VersaoLayout)
                {
                    case "1.00":
                        Infisc vInfiscs = new Infisc(conexao);
                        vRetornoWSDMSe = vInfiscs.ConsultarCriticaDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                        break;
                    case "4.00":
                        Infisc400 vInfisc400 = new Infisc400(conexao);
                        vRetornoWSDMSe = vInfisc400.ConsultarCriticaDMSTe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
                        break;
                    default:
                        throw new ArgumentException(string.Format("Processo Abortado! Numero Lote {0} está com a versão layout {1} não homologada", pNumerolote.ToString(), vDocumentoEletronicoLote.VersaoLayout));
                }

            }
            catch (Exception vEx)
            {
                if (vEx.Message != null) { vEx.Message.ToString(); }
                if (vEx.InnerException != null) { vEx.InnerException.ToString(); }
                if (vEx.StackTrace != null) { vEx.StackTrace.ToString(); }

                // If a provider call threw, this is still the initial result rather than one
                // returned by a provider.
                vRetornoWSDMSe.SituacaoLoteDmse = SituacaoLoteDmse.Rejeitado;
                vRetornoWSDMSe.Mensagem = vEx.Message;
                conexao.WriteLineLog(vEx.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(vEx.StackTrace, TipoMensagemLog.Erro);
            }

            return vRetornoWSDMSe;
        }

        /// <summary>
        /// Solicitar Guia de DMSe
        /// </summary>
        public RetornoWSDMSe SolicitarGuiaDMSe(int pGrupo, int pEmpresa, string pUf, int pTipodocumento, Int64 pNumerolote)
        {
            RetornoWSDMSe vRetornoWSDMSe = new RetornoWSDMSe(pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);

            try
            {
                // Like ConsultarDMSe, this always throws, so the returned result is always
                // rejected with this message.
                throw new Exception("Método não homologado!");
            }
            catch (Exception vEx)
            {
                if (vEx.Message != null) { vEx.Message.ToString(); }
                if (vEx.InnerException != null) { vEx.InnerException.ToString(); }
                if (vEx.StackTrace != null) { vEx.StackTrace.ToString(); }

                vRetornoWSDMSe.SituacaoLoteDmse = SituacaoLoteDmse.Rejeitado;
                vRetornoWSDMSe.Mensagem = vEx.Message;
                conexao.WriteLineLog(vEx.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(vEx.StackTrace, TipoMensagemLog.Erro);
            }

            return vRetornoWSDMSe;
        }
    }
}
