/*
 * Runs electronic-quotation operations against an external quotation administrator, using records
 * loaded through the BLL.IxlaNor layer. Each public method follows the same path: build a default
 * result from its arguments, load the quote, proposal or portal-user record by id, reject it when
 * the id is 0 or its state is not the one that operation accepts, parse the administrator id into
 * AdiministradoraCotacaoEletronica, and hand the record to _99Kote, the only administrator with a
 * branch. Any exception raised inside the try, including these rejections, is caught, recorded on
 * the result as ErroNoEnvio with its message, and logged with its stack trace. The one connection
 * given to the constructor is shared by every BLL object, every _99Kote instance and the log.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.IxlaNor;
using DrateVio.Virtual.Types.CotacaoEletronica;
using DrateVio.Virtual.Types.CotacaoEletronica.Enums;
using System;
using System.Data;
using System.Linq;

namespace DrateVio.Virtual.Services.CotacaoEletronica
{
    /// <summary>
    /// Stateless apart from the connection, so one instance can serve any number of calls in
    /// sequence.
    /// </summary>
    public class CotacaoEletronica
    {
        /// <summary>
        /// Passed on to every BLL object and _99Kote this class creates and used for error logging;
        /// this class stores it but never disposes it.
        /// </summary>
        private PelvivioConnection conexao;
        public CotacaoEletronica(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        /// <summary>
        /// Accepts only a quote still in the Pendente state.
        /// </summary>
        public RetornoWSCotacaoEletronico EnviarCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica)
        {
            // Built before the try so the catch block always has a result carrying the group,
            // company and quote id to fill with the error.
            RetornoWSCotacaoEletronico retorno = new RetornoWSCotacaoEletronico(pGrupo, pEmpresa, pIDCotacaoEletronica);
            try
            {
                // A fresh BLL object per call; nothing from a previous call is reused.
                BLL.IxlaNor.CotacaoEletronica objCotacaoEletronica = new BLL.IxlaNor.CotacaoEletronica(this.conexao);

                // The using block disposes the loaded record when the method leaves it, whether
                // the send succeeded or threw.
                using (Types.IxlaNor.CotacaoEletronica objCotacaoEletronicaSelecionada = objCotacaoEletronica.Select(pIDCotacaoEletronica))
                {
                    // Select is not checked for null here; an id of 0 is treated as "no such
                    // quote". Throwing turns this into an ErroNoEnvio result through the catch
                    // below.
                    if (objCotacaoEletronicaSelecionada.id == 0)
                        throw new Exception(string.Format("Processo Abortado! Cotação Eletrônica de Id {0} não encontrada.", pIDCotacaoEletronica.ToString()));

                    // Situacao is stored as an int, so the enum is cast to int for the comparison.
                    if (objCotacaoEletronicaSelecionada.Situacao != (int)SituacaoCotacaoEletronica.Pendente)
                        throw new Exception(string.Format("Processo Abortado! Cotação Eletrônica de Id {0} situação diferente pendente.", pIDCotacaoEletronica.ToString()));

                    // The administrator id is turned into text and parsed by name or number; an id
                    // of 3, for example, becomes "3" and parses to the member whose value is 3,
                    // even when no member has that value. Text that matches no member makes
                    // Enum.Parse throw, which the catch reports like any other error.
                    AdiministradoraCotacaoEletronica administradoraCotacaoEletronica = (AdiministradoraCotacaoEletronica)System.Enum.Parse(typeof(AdiministradoraCotacaoEletronica), Convert.ToString(objCotacaoEletronicaSelecionada.idAdministradoraCotacaoEletronica.ToString()));

                    //Envio da Cotação Eletrônica para Administradoras de Cotação Eletrônica
                    if (administradoraCotacaoEletronica == AdiministradoraCotacaoEletronica._99Kote)
                    {
                        _99Kote Kote = new _99Kote(this.conexao);
                        // On success the default result is replaced entirely by the one _99Kote
                        // returns.
                        retorno = Kote.EnviarCotacaoEletronica(objCotacaoEletronicaSelecionada);
                    }
                    else
                    {
                        // Every administrator other than _99Kote ends here, so the caller receives
                        // ErroNoEnvio with a message naming the administrator's description.
                        throw new NotImplementedException(string.Format("Método \"EnviarCotacao\" não homologado para a administradora de Cotacao Eletrônica {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(administradoraCotacaoEletronica)));
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the status and message are changed; the ids set when the result was built
                // stay as they were.
                retorno.SituacaoEnvio = SituacaoEnvio.ErroNoEnvio;
                retorno.Mensagem = exception.Message;
                // Message and stack trace go to the log as two separate error lines.
                this.conexao.WriteLineLog(exception.Message, TipoMensagemLog.Erro);
                this.conexao.WriteLineLog(exception.StackTrace, TipoMensagemLog.Erro);
            }

            // The result is returned on both the success path and the error path.
            return retorno;
        }

        /// <summary>
        /// Same path as the send operation, but accepts only a quote in the Autorizado state and
        /// asks _99Kote to consult it.
        /// </summary>
        public RetornoWSCotacaoEletronico ConsultarCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica)
        {
            RetornoWSCotacaoEletronico retorno = new RetornoWSCotacaoEletronico(pGrupo, pEmpresa, pIDCotacaoEletronica);
            try
            {
                BLL.IxlaNor.CotacaoEletronica objCotacaoEletronica = new BLL.IxlaNor.CotacaoEletronica(this.conexao);

                using (Types.IxlaNor.CotacaoEletronica objCotacaoEletronicaSelecionada = objCotacaoEletronica.Select(pIDCotacaoEletronica))
                {
                    if (objCotacaoEletronicaSelecionada.id == 0)
                        throw new Exception(string.Format("Processo Abortado! Cotação Eletrônica de Id {0} não encontrada.", pIDCotacaoEletronica.ToString()));

                    // A quote that is still Pendente or already Fechado is rejected here.
                    if (objCotacaoEletronicaSelecionada.Situacao != (int)SituacaoCotacaoEletronica.Autorizado)
                        throw new Exception(string.Format("Processo Abortado! Cotação Eletrônica de Id {0} situação diferente autorizado.", pIDCotacaoEletronica.ToString()));

                    AdiministradoraCotacaoEletronica administradoraCotacaoEletronica = (AdiministradoraCotacaoEletronica)System.Enum.Parse(typeof(AdiministradoraCotacaoEletronica), Convert.ToString(objCotacaoEletronicaSelecionada.idAdministradoraCotacaoEletronica.ToString()));

                    //Envio da Cotação Eletrônica para Administradoras de Cotação Eletrônica
                    if (administradoraCotacaoEletronica == AdiministradoraCotacaoEletronica._99Kote)
                    {
                        _99Kote Kote = new _99Kote(this.conexao);
                        retorno = Kote.ConsultarCotacaoEletronica(objCotacaoEletronicaSelecionada);
                    }
                    else
                    {
                        throw new NotImplementedException(string.Format("Método \"ConsultarCotacao\" não homologado para a administradora de Cotacao Eletrônica {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(administradoraCotacaoEletronica)));
                    }
                }
            }
            catch (Exception exception)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.ErroNoEnvio;
                retorno.Mensagem = exception.Message;
                this.conexao.WriteLineLog(exception.Message, TipoMensagemLog.Erro);
                this.conexao.WriteLineLog(exception.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Needs two records: the quote, which must be Fechado, and the proposal being accepted,
        /// which must be AguardandoAnalise. Both are checked before the administrator is resolved.
        /// </summary>
        public RetornoWSCotacaoEletronico AprovarCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica, long pIDPropostaAceita)
        {
            RetornoWSCotacaoEletronico retorno = new RetornoWSCotacaoEletronico(pGrupo, pEmpresa, pIDCotacaoEletronica);
            try
            {
                BLL.IxlaNor.CotacaoEletronica objCotacaoEletronica = new BLL.IxlaNor.CotacaoEletronica(this.conexao);

                using (Types.IxlaNor.CotacaoEletronica objCotacaoEletronicaSelecionada = objCotacaoEletronica.Select(pIDCotacaoEletronica))
                {
                    if (objCotacaoEletronicaSelecionada.id == 0)
                        throw new Exception(string.Format("Processo Abortado! Cotação Eletrônica de Id {0} não encontrada.", pIDCotacaoEletronica.ToString()));

                    // Unlike the send and consult operations, approval requires the quote to be
                    // Fechado.
                    if (objCotacaoEletronicaSelecionada.Situacao != (int)SituacaoCotacaoEletronica.Fechado)
                        throw new Exception(string.Format("Processo Abortado! Cotação Eletrônica de Id {0} situação diferente fechada.", pIDCotacaoEletronica.ToString()));

                    // The proposal is loaded by its own id; the code does not compare its
                    // idCotacaoEletronica with pIDCotacaoEletronica.
                    BLL.IxlaNor.CotacaoEletronica_Proposta objCotacaoEletronicaProposta = new BLL.IxlaNor.CotacaoEletronica_Proposta(this.conexao);

                    // Nested inside the quote's using block, so the proposal is disposed first and
                    // then the quote, including when an exception is thrown.
                    using (Types.IxlaNor.CotacaoEletronica_Proposta objCotacaoEletronicaPropostaSelecionada = objCotacaoEletronicaProposta.Select(pIDPropostaAceita))
                    {
                        if (objCotacaoEletronicaPropostaSelecionada.id == 0)
                            throw new Exception(string.Format("Processo Abortado! Proposta de Id {0} não encontrada.", pIDPropostaAceita.ToString()));

                        // The proposal state is compared with
                        // Types.CotacaoEletronica.SituacaoProposta, spelled with its full
                        // namespace.
                        if (objCotacaoEletronicaPropostaSelecionada.SituacaoProposta != (int)Types.CotacaoEletronica.SituacaoProposta.AguardandoAnalise)
                            throw new Exception(string.Format("Processo Abortado! Proposta de Id {0} situação diferente Aguardando Análise.", pIDPropostaAceita.ToString()));

                        AdiministradoraCotacaoEletronica administradoraCotacaoEletronica = (AdiministradoraCotacaoEletronica)System.Enum.Parse(typeof(AdiministradoraCotacaoEletronica), Convert.ToString(objCotacaoEletronicaSelecionada.idAdministradoraCotacaoEletronica.ToString()));

                        //Envio da Cotação Eletrônica para Administradoras de Cotação Eletrônica
                        if (administradoraCotacaoEletronica == AdiministradoraCotacaoEletronica._99Kote)
                        {
                            _99Kote Kote = new _99Kote(this.conexao);
                            // _99Kote receives both records so it can send the approval with the
                            // chosen proposal.
                            retorno = Kote.AprovarCotacaoEletronica(objCotacaoEletronicaSelecionada, objCotacaoEletronicaPropostaSelecionada);
                        }
                        else
                        {
                            throw new NotImplementedException(string.Format("Método \"AprovarCotação\" não homologado para a administradora de Cotacao Eletrônica {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(administradoraCotacaoEletronica)));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.ErroNoEnvio;
                retorno.Mensagem = exception.Message;
                this.conexao.WriteLineLog(exception.Message, TipoMensagemLog.Erro);
                this.conexao.WriteLineLog(exception.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Accepts only a quote in the Autorizado state, the same state the consult operation
        /// checks, and asks _99Kote to close it.
        /// </summary>
        public RetornoWSCotacaoEletronico FecharCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica)
        {
            RetornoWSCotacaoEletronico retorno = new RetornoWSCotacaoEletronico(pGrupo, pEmpresa, pIDCotacaoEletronica);
            try
            {
                BLL.IxlaNor.CotacaoEletronica objCotacaoEletronica = new BLL.IxlaNor.CotacaoEletronica(this.conexao);

                using (Types.IxlaNor.CotacaoEletronica objCotacaoEletronicaSelecionada = objCotacaoEletronica.Select(pIDCotacaoEletronica))
                {
                    if (objCotacaoEletronicaSelecionada.id == 0)
                        throw new Exception(string.Format("Processo Abortado! Cotação Eletrônica de Id {0} não encontrada.", pIDCotacaoEletronica.ToString()));

                    // Autorizado is the only state allowed through; any other value throws with
                    // the text given below.
                    if (objCotacaoEletronicaSelecionada.Situacao != (int)SituacaoCotacaoEletronica.Autorizado)
                        throw new Exception(string.Format("Processo Abortado! Cotação Eletrônica de Id {0} situação diferente pendente.", pIDCotacaoEletronica.ToString()));

                    AdiministradoraCotacaoEletronica administradoraCotacaoEletronica = (AdiministradoraCotacaoEletronica)System.Enum.Parse(typeof(AdiministradoraCotacaoEletronica), Convert.ToString(objCotacaoEletronicaSelecionada.idAdministradoraCotacaoEletronica.ToString()));

                    //Envio da Cotação Eletrônica para Administradoras de Cotação Eletrônica
                    if (administradoraCotacaoEletronica == AdiministradoraCotacaoEletronica._99Kote)
                    {
                        _99Kote Kote = new _99Kote(this.conexao);
                        // Closing goes through the same _99Kote instance type as the other calls,
                        // built with the shared connection.
                        retorno = Kote.FecharCotacaoEletronica(objCotacaoEletronicaSelecionada);
                    }
                    else
                    {
                        throw new NotImplementedException(string.Format("Método \"FecharCotacao\" não homologado para a administradora de Cotacao Eletrônica {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(administradoraCotacaoEletronica)));
                    }
                }
            }
            catch (Exception exception)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.ErroNoEnvio;
                retorno.Mensagem = exception.Message;
                this.conexao.WriteLineLog(exception.Message, TipoMensagemLog.Erro);
                this.conexao.WriteLineLog(exception.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Registers or updates a buyer user on the administrator's portal; there is no state
        /// check, only the existence check on the user record.
        /// </summary>
        public RetornoWSUsuarioPortal CadastrarAtualizarUsuarioPortal(int pGrupo, int pEmpresa, long pIDUsuarioCompradorPortal)
        {
            // Uses RetornoWSUsuarioPortal instead of the quote result type, built from the user id
            // in place of a quote id.
            RetornoWSUsuarioPortal retorno = new RetornoWSUsuarioPortal(pGrupo, pEmpresa, pIDUsuarioCompradorPortal);
            try
            {
                BLL.IxlaNor.UsuarioCompradorPortal_CotacaoEletronica objUsuarioCompradorPortal_CotacaoEletronica = new BLL.IxlaNor.UsuarioCompradorPortal_CotacaoEletronica(this.conexao);

                // The administrator comes from the user record itself, so no quote is loaded.
                using (Types.IxlaNor.UsuarioCompradorPortal_CotacaoEletronica objUsuarioCompradorPortal_CotacaoEletronicaSelecionada = objUsuarioCompradorPortal_CotacaoEletronica.Select(pIDUsuarioCompradorPortal))
                {
                    // As with the quote records, an id of 0 means the user was not found.
                    if (objUsuarioCompradorPortal_CotacaoEletronicaSelecionada.id == 0)
                        throw new Exception(string.Format("Processo Abortado! Usuário para cadastro no portal de Id {0} não encontrada.", pIDUsuarioCompradorPortal.ToString()));

                    // Parsed the same way as in the quote methods, from the user record's
                    // idAdministradoraCotacaoEletronica.
                    AdiministradoraCotacaoEletronica administradoraCotacaoEletronica = (AdiministradoraCotacaoEletronica)System.Enum.Parse(typeof(AdiministradoraCotacaoEletronica), Convert.ToString(objUsuarioCompradorPortal_CotacaoEletronicaSelecionada.idAdministradoraCotacaoEletronica.ToString()));

                    //Envio da Cotação Eletrônica para Administradoras de Cotação Eletrônica
                    if (administradoraCotacaoEletronica == AdiministradoraCotacaoEletronica._99Kote)
                    {
                        _99Kote Kote = new _99Kote(this.conexao);
                        // The returned result replaces the default one only when the call returns
                        // without throwing.
                        retorno = Kote.CadastrarAtualizarUsuario(objUsuarioCompradorPortal_CotacaoEletronicaSelecionada);
                    }
                    else
                    {
                        throw new NotImplementedException(string.Format("Método \"CadastrarAtualizarUsuarioPortal\" não homologado para a administradora de Cotacao Eletrônica {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(administradoraCotacaoEletronica)));
                    }
                }
            }
            catch (Exception exception)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.ErroNoEnvio;
                retorno.Mensagem = exception.Message;
                this.conexao.WriteLineLog(exception.Message, TipoMensagemLog.Erro);
                this.conexao.WriteLineLog(exception.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Starts from the accepted proposal rather than from the quote; the quote is then found
        /// through the proposal's idCotacaoEletronica.
        /// </summary>
        public RetornoWSCotacaoEletronico AtualizarStatusPedidoParaEntregue(int pGrupo, int pEmpresa, long pIDPropostaAceita)
        {
            // The default result is built with the proposal id in the quote-id argument, so an
            // error result carries the proposal id.
            RetornoWSCotacaoEletronico retorno = new RetornoWSCotacaoEletronico(pGrupo, pEmpresa, pIDPropostaAceita);
            try
            {
                BLL.IxlaNor.CotacaoEletronica_Proposta objCotacaoEletronicaProposta = new BLL.IxlaNor.CotacaoEletronica_Proposta(this.conexao);

                // There is no state check on the proposal or the quote here, only that both exist.
                using (Types.IxlaNor.CotacaoEletronica_Proposta objCotacaoEletronicaPropostaSelecionada = objCotacaoEletronicaProposta.Select(pIDPropostaAceita))
                {
                    if (objCotacaoEletronicaPropostaSelecionada.id == 0)
                        throw new Exception(string.Format("Processo Abortado! Proposta de Id {0} não encontrada.", pIDPropostaAceita.ToString()));

                    BLL.IxlaNor.CotacaoEletronica objCotacaoEletronica = new BLL.IxlaNor.CotacaoEletronica(this.conexao);

                    // The quote id read from the proposal drives this lookup, and that same id is
                    // used in the not-found message below.
                    using (Types.IxlaNor.CotacaoEletronica objCotacaoEletronicaSelecionada = objCotacaoEletronica.Select(objCotacaoEletronicaPropostaSelecionada.idCotacaoEletronica))
                    {
                        if (objCotacaoEletronicaSelecionada.id == 0)
                            throw new Exception(string.Format("Processo Abortado! Cotação Eletrônica de Id {0} não encontrada.", objCotacaoEletronicaPropostaSelecionada.idCotacaoEletronica.ToString()));

                        // The administrator is taken from the quote, not the proposal.
                        AdiministradoraCotacaoEletronica administradoraCotacaoEletronica = (AdiministradoraCotacaoEletronica)System.Enum.Parse(typeof(AdiministradoraCotacaoEletronica), Convert.ToString(objCotacaoEletronicaSelecionada.idAdministradoraCotacaoEletronica.ToString()));

                        //Envio da Cotação Eletrônica para Administradoras de Cotação Eletrônica
                        if (administradoraCotacaoEletronica == AdiministradoraCotacaoEletronica._99Kote)
                        {
                            _99Kote Kote = new _99Kote(this.conexao);
                            // Both records are passed to _99Kote to mark the order as delivered.
                            retorno = Kote.AlterarPedidoParaEntregue(objCotacaoEletronicaSelecionada, objCotacaoEletronicaPropostaSelecionada);
                        }
                        else
                        {
                            throw new NotImplementedException(string.Format("Método \"AtualizarStatusPedidoParaEntregue\" não homologado para a administradora de Cotacao Eletrônica {0}", DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(administradoraCotacaoEletronica)));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Same error handling as the other methods: status ErroNoEnvio, the exception
                // message, and two log lines.
                retorno.SituacaoEnvio = SituacaoEnvio.ErroNoEnvio;
                retorno.Mensagem = exception.Message;
                this.conexao.WriteLineLog(exception.Message, TipoMensagemLog.Erro);
                this.conexao.WriteLineLog(exception.StackTrace, TipoMensagemLog.Erro);
            }

            // Returns either the _99Kote result or the default result with the error filled in.
            return retorno;
        }
    }
}
