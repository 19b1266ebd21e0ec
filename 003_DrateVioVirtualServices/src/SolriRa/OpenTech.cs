using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.SolriRa.OpenTech;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.OpenTech;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;


namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Keeps only the connection between calls; the access key and every other setting travel in
    /// the Configuracao passed to each method, so one instance can serve several configurations as
    /// long as each one has been logged in before it is used for a send.
    /// </summary>
    public class OpenTech
    {
        /// <summary>
        /// Passed to every BLL object built in this class, except the GerenciamentoRisco_Xml writer
        /// in SaveXmlBD, which is constructed without it.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Consults the driver first and registers only when the consult says so; the result tells
        /// the caller whether a follow-up search should be sent (EfetuarPesquisa) and with which
        /// person code (CodigoPesquisa). No login happens before the consult, so the key already in
        /// pConfiguracao is used for it; only the registration branch may log in afterwards, and
        /// only when pSequenciaGerenciamentoRisco is zero.
        /// </summary>
        public RetornoWSMotorista ConsultarCadastrarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            RetornoWSMotorista cRetorno = new RetornoWSMotorista();
            bool bCadastrar = false;
            bool bEfetuarPesquisa = false;
            bool bPossuiProfissaoMotorista = false;

            // ConsultarMotorista catches its own exceptions and hands back a result object, so a
            // failed consult still reaches the checks below with whatever codes it left unset.
            RetornoWSMotorista cConsultarMotorista = ConsultarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista,pCodigoUsuario);
            if (cConsultarMotorista.CodigoRetornoGerenciadoraRisco == 3) //Motorista não cadastrado no sistema da OpenTech
            {
                bCadastrar = true;
            }
            else
            {
                // Only profession code 1 counts as already holding the driver profession; a null
                // or any other code leaves the flag false, which further down forces a
                // registration even for a person the service already knows.
                if (cConsultarMotorista.CodigoProfissaoGerenciadoraRisco != null && cConsultarMotorista.CodigoProfissaoGerenciadoraRisco == 1) //Motorista
                    bPossuiProfissaoMotorista = true;

                // Situation code 2 is the one value that suppresses the follow-up search, and a
                // missing situation suppresses it as well. Example: FLSITPF 5 sets
                // EfetuarPesquisa, FLSITPF 2 leaves it false.
                if (cConsultarMotorista.CodigoSituacaoPessoaFisicaGerenciadoraRisco != null && cConsultarMotorista.CodigoSituacaoPessoaFisicaGerenciadoraRisco != 2)
                    bEfetuarPesquisa = true;

                // Registration is chosen not only for an unknown person (ReturnID 3) but also for
                // a known person whose profession code is not 1.
                if (!bPossuiProfissaoMotorista)
                    bCadastrar = true;
            }

            if (bCadastrar)
            {
                // The registration result replaces the consult result entirely; the situation code
                // read by the consult is not carried over, so the search decision then comes from
                // the registration reply alone.
                return CadastrarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, pCodigoUsuario);
            }
            else
            {
                // No request is sent on this branch, yet the message is the same text the send
                // paths use, so callers cannot tell a skipped registration from a performed one by
                // reading Mensagem.
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                cRetorno.Mensagem = "Arquivo enviado com sucesso!";
                cRetorno.EfetuarPesquisa = bEfetuarPesquisa;
                // The person code is copied only when the consult returned CDPFJ; EnviarViagem
                // skips the search whenever CodigoPesquisa is 0.
                if (cConsultarMotorista.CodigoPessoaFisicaGerenciadoraRisco != null)
                    cRetorno.CodigoPesquisa = (int)cConsultarMotorista.CodigoPessoaFisicaGerenciadoraRisco;
                return cRetorno;
            }
        }
        /// <summary>
        /// Registers the driver in three guarded phases: build the request, send it, process the
        /// reply. An exception in any phase ends the call with SituacaoEnvio Falha and only
        /// ex.Message as Mensagem, while the log receives the message, inner exception and stack
        /// trace. The sent data and reply are recorded between sending and processing, and the sent
        /// data is also recorded when the send throws.
        /// </summary>
        public RetornoWSMotorista CadastrarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
        {
            RetornoWSMotorista cRetorno = new RetornoWSMotorista();
            sgrData RetornoWS = null;
            DrateVio.Virtual.Types.SolriRa.OpenTech.CadastroMotoristaCompleto CadastroMotoristaCompleto = null;

            // A zero sequence means a standalone call, so the method must obtain its own key; a
            // non-zero sequence means EnviarViagem already logged in on the same Configuracao
            // object. The login sits outside the try blocks, so an exception it throws leaves this
            // method instead of becoming a Falha result.
            if (pSequenciaGerenciamentoRisco == 0)
            {
                string loginMessage = Login(pConfiguracao);
                if (!string.IsNullOrEmpty(loginMessage))
                {
                    // Login returns null on success and the service's description on failure; that
                    // description becomes both the log entry and the returned message.
                    LogProvider.LogAtual.AddMensagem(loginMessage, Virtual.OpenAccess.TipoMensagemLog.Erro);
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = loginMessage;
                    return cRetorno;
                }
            }
            //*** Gerar XML a ser enviado para o OpenTech
            try
            {
                // The generator receives the shared connection and returns an object whose
                // cadastroMotRapido part feeds the short registration and whose other fields feed
                // the full one; UtilizarPesquisaMotorista decides which of the two is sent.
                CadastroMotoristaCompleto = new Virtual.BLL.SolriRa.OpenTech.CadastroMotorista(conexao).GerarCadastroMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);

                // With the full registration enabled, a driver without contact references is
                // refused before anything is sent or recorded, since the full call carries a
                // references array built from them. The refusal is logged as an alert, not an
                // error.
                if (pConfiguracao.UtilizarPesquisaMotorista == 1 && CadastroMotoristaCompleto.Referencias == null)
                {
                    string cMessage = "Operação abortada. É necessário informar pelo menos um contado no cadastro de motorista.";
                    LogProvider.LogAtual.AddMensagem(cMessage, Virtual.OpenAccess.TipoMensagemLog.Alerta);
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = cMessage;
                    return cRetorno;
                }
            }
            catch (Exception ex)
            {
                // Each part falls back to an empty string when absent; the caller receives only
                // the short message, while the detailed entry with inner exception and stack trace
                // goes to the log.
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            //*** Envio para o OpenTech
            try
            {
                // Flag value 1 selects the full registration with references; any other value,
                // including 0, sends the short registration built from cadastroMotRapido alone.
                if (pConfiguracao.UtilizarPesquisaMotorista == 1)
                {
                    RetornoWS = TransmitirCadastroMotoristaComPesquisa(pConfiguracao, CadastroMotoristaCompleto);
                }
                else
                {
                    RetornoWS = TransmitirCadastroMotoristaSemPesquisa(pConfiguracao, CadastroMotoristaCompleto.cadastroMotRapido);
                }


            }
            catch (Exception ex)
            {
                // The outgoing data is recorded with a null reply so that a transport failure
                // still leaves a trace of what was attempted before the Falha result is returned.
                GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista,CadastroMotoristaCompleto, null,pCodigoUsuario);

                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            // Recording happens before the reply is interpreted, so the stored XML exists even if
            // processing below throws.
            GravarXMLMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista,CadastroMotoristaCompleto, RetornoWS,pCodigoUsuario);

            //*** Processar Retorno do WS
            try
            {
                // Exceptions raised while reading the reply's tables, such as a missing column or
                // an empty table collection, are turned into a Falha result by the catch below.
                return ProcessarRetornoCadastrarMotorista(RetornoWS);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

        }
        /// <summary>
        /// Asks the service for the person matching the document in the generated request and
        /// returns the codes it reports. A reply with a non-zero ReturnID is still reported as
        /// Sucesso; the raw code goes to CodigoRetornoGerenciadoraRisco and the caller decides what
        /// it means. This method performs no login of its own.
        /// </summary>
        public RetornoWSMotorista ConsultarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista,int pCodigoUsuario)
        {
            RetornoWSMotorista cRetorno = new RetornoWSMotorista();
            // Created up front so the variable is never null; the generator's result replaces it
            // before the send.
            ConsultaMotorista cConsultaMotorista = new ConsultaMotorista(); 
            sgrData RetornoWS = null;

            //*** Gerar XML a ser enviado para o OpenTech
            try
            {
                // Only the country of origin and document number of this object are used by the
                // consult call.
                cConsultaMotorista = new Virtual.BLL.SolriRa.OpenTech.ConsultaMotorista(conexao).GerarConsultaMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            }
            catch (Exception ex)
            {
                // A generator failure ends the consult before any web call is made, and nothing is
                // recorded.
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }
            
            //*** Envio para o OpenTech
            try
            {
                // Uses the key and PAS and client codes from pConfiguracao.LoginWS, so a prior
                // successful Login on this Configuracao is expected.
                RetornoWS = TransmitirConsultaMotorista(pConfiguracao, cConsultaMotorista);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }
            
            // The consult is recorded only inside a trip; standalone consults, including the ones
            // PesquisaMotorista and PesquisaVeiculo make with sequence 0, leave no stored XML or
            // file.
            if (pSequenciaGerenciamentoRisco != 0)
            {
                GravarXMLConsultaMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pMotorista, cConsultaMotorista, RetornoWS,pCodigoUsuario);
            }

            //*** Processar Retorno do WS
            try
            {
                // Processing reads the first table of the reply when one is present; any exception
                // it raises is converted to Falha below.
                return ProcessarRetornoConsultarMotorista(RetornoWS);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }
        }
        /// <summary>
        /// Creates a fresh client per call, points it at the configured URL and disposes it when
        /// the call returns; no retry is attempted.
        /// </summary>
        public sgrData TransmitirConsultaMotorista(Configuracao pConfiguracao, ConsultaMotorista pConsultaMotorista) {
            sgrData retornoWS = null;
            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                retornoWS = ws.sgrConsultaPF(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech, pConsultaMotorista.CdPaisOrigem, pConsultaMotorista.NrDocumento);
            }
            return retornoWS;
        }
        /// <summary>
        /// Sends the short registration. The key and codes come from the generated record itself
        /// (ChaveAcesso, CdPas, CdCliente), not from pConfiguracao.LoginWS, and the arguments are
        /// positional, so their order must match the service method exactly.
        /// </summary>
        public sgrData TransmitirCadastroMotoristaSemPesquisa(Configuracao pConfiguracao, CadastroMotorista pCadastroMotorista)
        {
            sgrData retornoWS=null;
            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                // Each service method has its own parameter order: here the CNH dates precede the
                // MOPP expiry date, while the full registration passes the MOPP date first, so
                // arguments cannot be copied between the two calls unchanged.
                retornoWS = ws.sgrAdicionarPessoaFisicaRapidoV4(pCadastroMotorista.ChaveAcesso, pCadastroMotorista.CdPas, pCadastroMotorista.CdCliente, pCadastroMotorista.CdPaisOrigem, pCadastroMotorista.NumDocOrgExp, pCadastroMotorista.NumDocUF, pCadastroMotorista.StrDocVinculo, pCadastroMotorista.DtDocEmissao, pCadastroMotorista.DtDocEmissaoCNH, pCadastroMotorista.DtDocVencCNH, pCadastroMotorista.DtDocVencMOOP, pCadastroMotorista.StrDocCPF, pCadastroMotorista.StrDocRG, pCadastroMotorista.StrDocNrCNH, pCadastroMotorista.StrDocCategoria, pCadastroMotorista.StrDocNrRegistro, pCadastroMotorista.DtDpNascimento, pCadastroMotorista.NumDpNacionalidade, pCadastroMotorista.StrDpNome, pCadastroMotorista.NumEndCidade, pCadastroMotorista.StrEndFone1, pCadastroMotorista.StrEndFone2, pCadastroMotorista.StrEndFax, pCadastroMotorista.CdEntidadeMOPP, pCadastroMotorista.NrMOPP, pCadastroMotorista.DtContratacao, pCadastroMotorista.NrMatricula, pCadastroMotorista.DDD1, pCadastroMotorista.DDD2, pCadastroMotorista.DDDFax, pCadastroMotorista.StrNrRadio, pCadastroMotorista.CdProfis);
            }
            return retornoWS;
        }
        /// <summary>
        /// Sends the full registration: short-record fields come from cadastroMotRapido, extended
        /// personal, address and expiry fields from the outer object, and the contact references
        /// are converted to the service's own type first.
        /// </summary>
        public sgrData TransmitirCadastroMotoristaComPesquisa(Configuracao pConfiguracao, CadastroMotoristaCompleto pCadastroMotoristaCompleto)
        {
            sgrData retornoWS=null;
            // Null when the record has no references; CadastrarMotorista refuses that case earlier
            // when full registration is on, so a null array reaches the service only when this
            // method is called directly.
            DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrRefPessoais[] Referencias = TransmitirCadastroMotorista_PreencherDadosReferencias_ComPesquisa(pCadastroMotoristaCompleto);

            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                retornoWS = ws.sgrGerarPessoaFisicaV4(pCadastroMotoristaCompleto.cadastroMotRapido.ChaveAcesso, pCadastroMotoristaCompleto.cadastroMotRapido.CdPas, pCadastroMotoristaCompleto.cadastroMotRapido.CdCliente, pCadastroMotoristaCompleto.cadastroMotRapido.CdPaisOrigem, pCadastroMotoristaCompleto.cadastroMotRapido.NumDocOrgExp, pCadastroMotoristaCompleto.cadastroMotRapido.NumDocUF, pCadastroMotoristaCompleto.cadastroMotRapido.StrDocVinculo, pCadastroMotoristaCompleto.cadastroMotRapido.DtDocEmissao, pCadastroMotoristaCompleto.cadastroMotRapido.DtDocVencMOOP, pCadastroMotoristaCompleto.cadastroMotRapido.DtDocEmissaoCNH, pCadastroMotoristaCompleto.cadastroMotRapido.DtDocVencCNH, pCadastroMotoristaCompleto.cadastroMotRapido.StrDocCPF, pCadastroMotoristaCompleto.cadastroMotRapido.StrDocRG, pCadastroMotoristaCompleto.cadastroMotRapido.StrDocNrCNH, pCadastroMotoristaCompleto.cadastroMotRapido.StrDocCategoria, pCadastroMotoristaCompleto.cadastroMotRapido.StrDocNrRegistro, pCadastroMotoristaCompleto.numDpProfissao, pCadastroMotoristaCompleto.numDpEstCivil, pCadastroMotoristaCompleto.numDpSitResidencia, pCadastroMotoristaCompleto.numDpNrAno, pCadastroMotoristaCompleto.numDpNrMeses, pCadastroMotoristaCompleto.cadastroMotRapido.NumDpNacionalidade, pCadastroMotoristaCompleto.numDpNaturalidade, pCadastroMotoristaCompleto.cadastroMotRapido.DtDpNascimento, pCadastroMotoristaCompleto.cadastroMotRapido.StrDpNome, pCadastroMotoristaCompleto.strDpApelido, pCadastroMotoristaCompleto.strDpPai, pCadastroMotoristaCompleto.strDpMae, pCadastroMotoristaCompleto.strDpConjuge, pCadastroMotoristaCompleto.strDpSexo, pCadastroMotoristaCompleto.cadastroMotRapido.NumEndCidade, pCadastroMotoristaCompleto.strEndRua, pCadastroMotoristaCompleto.strEndBairro, pCadastroMotoristaCompleto.strEndNumero, pCadastroMotoristaCompleto.strEndComplemento, pCadastroMotoristaCompleto.strEndCEP, pCadastroMotoristaCompleto.cadastroMotRapido.DDD1, pCadastroMotoristaCompleto.cadastroMotRapido.StrEndFone1, pCadastroMotoristaCompleto.cadastroMotRapido.DDD2, pCadastroMotoristaCompleto.cadastroMotRapido.StrEndFone2, pCadastroMotoristaCompleto.cadastroMotRapido.DDDFax, pCadastroMotoristaCompleto.cadastroMotRapido.StrEndFax, pCadastroMotoristaCompleto.strEndEmail, pCadastroMotoristaCompleto.strTipoPF, pCadastroMotoristaCompleto.cadastroMotRapido.NrMOPP, pCadastroMotoristaCompleto.cadastroMotRapido.NrMatricula, pCadastroMotoristaCompleto.cadastroMotRapido.CdEntidadeMOPP, pCadastroMotoristaCompleto.cadastroMotRapido.DtContratacao, pCadastroMotoristaCompleto.dtVctoAso, pCadastroMotoristaCompleto.dtVctoRec, pCadastroMotoristaCompleto.dtVctoPsi, Referencias, pCadastroMotoristaCompleto.cadastroMotRapido.StrNrRadio);
            }

            return retornoWS;
        }
        /// <summary>
        /// Copies each reference into the web-service class field by field; the two classes share
        /// field names but are distinct types, so a field added to one must be copied here by hand.
        /// Input order is kept.
        /// </summary>
        private DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrRefPessoais[] TransmitirCadastroMotorista_PreencherDadosReferencias_ComPesquisa(DrateVio.Virtual.Types.SolriRa.OpenTech.CadastroMotoristaCompleto pCadastroMotoristaCompleto) {
            // A null list gives null rather than an empty array, and the service call receives
            // that null unchanged.
            if (pCadastroMotoristaCompleto.Referencias == null)
                return null;
            List<DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrRefPessoais> list = new List<DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrRefPessoais>();
            foreach (var item in pCadastroMotoristaCompleto.Referencias)
            {
                DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrRefPessoais refPessoais = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrRefPessoais();
                refPessoais.cdRefPes = item.cdRefPes;
                refPessoais.strNome = item.strNome;
                refPessoais.numTpRelacionamento = item.numTpRelacionamento;
                refPessoais.numEndCidade = item.numEndCidade;
                refPessoais.strEndRua = item.strEndRua;
                refPessoais.strEndNumero = item.strEndNumero;
                refPessoais.strEndComplemento = item.strEndComplemento;
                refPessoais.strEndBairro = item.strEndBairro;
                refPessoais.strEndCEP = item.strEndCEP;
                refPessoais.strFone1 = item.strFone1;
                refPessoais.strFone2 = item.strFone2;
                refPessoais.strDDD1 = item.strDDD1;
                refPessoais.strDDD2 = item.strDDD2;
                list.Add(refPessoais);
            }
            return list.ToArray();
        }
        /// <summary>
        /// Maps a registration reply. ReturnID 0 is success and may yield the CDPFJ person code
        /// that starts a search; any other value is a rejection whose message includes the extra
        /// error rows when the first table is named TBerros.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoCadastrarMotorista(sgrData pRetornoWS)
        {
            RetornoWSMotorista cRetorno = new RetornoWSMotorista();
            // Set explicitly so that a success reply without a usable CDPFJ reports that no search
            // is needed.
            cRetorno.EfetuarPesquisa = false;

            if (pRetornoWS.ReturnID == 0)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;

                if (!string.IsNullOrEmpty(pRetornoWS.ReturnDescription))
                {
                    // The service description is appended after a space when present, for example
                    // "Arquivo enviado com sucesso! OK".
                    cRetorno.Mensagem = "Arquivo enviado com sucesso! " + pRetornoWS.ReturnDescription;
                }
                else
                {
                    cRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                if (pRetornoWS.ReturnDataset != null)
                {
                    // Tables[0] is read without checking the table count. Every row is visited:
                    // the last row whose CDPFJ casts successfully ends in CodigoPesquisa, while
                    // EfetuarPesquisa stays true once any row gave a non-zero code.
                    foreach (System.Data.DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                    {
                        // The DataRow indexer returns DBNull.Value, not null, for an empty cell,
                        // so this check lets empty cells through; the cast then throws
                        // InvalidCastException and the empty catch skips the row. A missing column
                        // throws ArgumentException here, outside that catch.
                        if (dr["CDPFJ"] != null)
                        {
                            try
                            {
                                // The unboxing cast needs the cell to hold a boxed Int32; a long
                                // or decimal value also fails and the row is skipped.
                                cRetorno.CodigoPesquisa = (int)dr["CDPFJ"];
                                if (cRetorno.CodigoPesquisa != 0)
                                    cRetorno.EfetuarPesquisa = true;
                            }
                            catch{ }
                        }
                    }
                }
            }
            else
            {
                // The rejection text starts with the code and description; error rows are added
                // below when the service sent them.
                string cDescricao = string.Format("Código Retorno: {0}, Mensagem: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                // Reading the error table is best-effort: any exception, for example a row with
                // fewer than two columns, keeps the text built so far and still returns Falha.
                try
                {
                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];
                        // Only a first table named TBerros is read as an error list; other tables
                        // in a rejection are ignored.
                        if (dt.TableName == "TBerros")
                        {
                            cDescricao += "; Lista Erros Adicionais: ";

                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                // The error number and text are taken from the first two cells by
                                // position, not by column name.
                                string cNumeroErro = dr.ItemArray[0].ToString();
                                string cDescricaoErro = dr.ItemArray[1].ToString();
                                // Example: ReturnID 5, description "Erro" and TBerros rows (10,
                                // "CPF") and (11, "Nome") give "Código Retorno: 5, Mensagem: Erro;
                                // Lista Erros Adicionais: 10 - CPF;11 - Nome;".
                                cDescricao += string.Format("{0} - {1};", cNumeroErro, cDescricaoErro);
                            }
                        }
                    }
                }
                catch { }

                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cDescricao;
            }
            return cRetorno;
        }
        /// <summary>
        /// Copies the consult reply into the result without judging it: SituacaoEnvio is Sucesso
        /// for any reply that arrives, and the raw ReturnID goes to CodigoRetornoGerenciadoraRisco,
        /// where ConsultarCadastrarMotorista and PesquisaMotorista treat 3 as "not registered".
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoConsultarMotorista(sgrData pRetornoWS)
        {
            RetornoWSMotorista cRetorno = new RetornoWSMotorista();
            cRetorno.EfetuarPesquisa = false;
            cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
            cRetorno.CodigoRetornoGerenciadoraRisco = pRetornoWS.ReturnID;
            // Formatted even for ReturnID 0, so the message for a found person reads "Código
            // Retorno: 0, Mensagem: " followed by the service's description.
            cRetorno.Mensagem = string.Format("Código Retorno: {0}, Mensagem: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

            if (pRetornoWS.ReturnDataset != null)
            {
                // Each column is read in its own try, so a missing or DBNull cell leaves only that
                // property unset; with several rows, each property ends with the value from the
                // last row where it could be read. Tables[0] is indexed without a count check.
                foreach (System.Data.DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    try
                    {
                        // CDPFJ becomes CodigoPesquisa in ConsultarCadastrarMotorista and pCodPF
                        // in PesquisaMotorista.
                        cRetorno.CodigoPessoaFisicaGerenciadoraRisco = (int)dr["CDPFJ"];
                    }
                    catch { }
                    try
                    {
                        // CDPROFIS is compared with 1 by ConsultarCadastrarMotorista to decide
                        // whether the person must be registered as a driver.
                        cRetorno.CodigoProfissaoGerenciadoraRisco = (int)dr["CDPROFIS"];
                    }
                    catch { }
                    try
                    {
                        // FLSITPF decides the follow-up search: any value other than 2 requests
                        // it.
                        cRetorno.CodigoSituacaoPessoaFisicaGerenciadoraRisco = (int)dr["FLSITPF"];
                    }
                    catch { }
                    try
                    {
                        cRetorno.DescricaoSituacaoPessoaFisicaGerenciadoraRisco = (string)dr["DSSITUACAO"];
                    }
                    catch { }
                    try
                    {
                        // The casts require the exact boxed types; a date sent as text fails its
                        // cast and leaves that property unset.
                        cRetorno.DataConsultaGerenciadoraRisco = (System.DateTime)dr["DTCONSULTA"];
                    }
                    catch { }
                    try
                    {
                        cRetorno.DataExpericaoGerenciadoraRisco = (System.DateTime)dr["DTEXPIRACAO"];
                    }
                    catch { }
                }
            }
            return cRetorno;
        }
        /// <summary>
        /// Records one registration attempt: serializes whichever form was sent and the reply,
        /// builds a readable summary of the reply, stores both in the database and writes the sent
        /// XML to a file. Every failure inside is caught and logged, so recording does not change
        /// the registration result the caller receives.
        /// </summary>
        private void GravarXMLMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, CadastroMotoristaCompleto pCadastroMotoristaCompleto, sgrData pRetornoWS,int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlDocumentEnvio = null;
                XmlDocument xmlDocumentRetorno = null;

                // Starts as null; the += below concatenates onto it as if it were empty, and it
                // stays null when there is no reply, which is what gets stored for a failed send.
                string cMensagemRetornoDetalhada = null;

                if (pCadastroMotoristaCompleto != null)
                {
                    try
                    {
                        // Serializes the same part CadastrarMotorista sent, chosen by the same
                        // flag; a serialization failure leaves the sent document null and
                        // recording continues.
                        if (pConfiguracao.UtilizarPesquisaMotorista == 1)
                            xmlDocumentEnvio = Serializacao.Serialize(pCadastroMotoristaCompleto);
                        else
                            xmlDocumentEnvio = Serializacao.Serialize(pCadastroMotoristaCompleto.cadastroMotRapido);
                    }
                    catch { }
                }
                if (pRetornoWS != null)
                {
                    try
                    {
                        // A reply that cannot be serialized leaves the reply document null; the
                        // summary text below is still built from its fields.
                        xmlDocumentRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    try
                    {
                        // Example summary for a rejection with one TBerros row (10, "CPF"):
                        // "ReturnID: 5, ReturnDescription: Erro", two line breaks, "Lista Erros
                        // Adicionais:", a line break, then "10 - CPF".
                        cMensagemRetornoDetalhada += string.Format("ReturnID: {0}, ReturnDescription: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                        if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                        {
                            System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];

                            if (dt.TableName == "TBerros")
                            {
                                cMensagemRetornoDetalhada += Environment.NewLine + Environment.NewLine + "Lista Erros Adicionais:";
                                foreach (System.Data.DataRow dr in dt.Rows)
                                {
                                    string cNumeroErro = dr.ItemArray[0].ToString();
                                    string cDescricaoErro = dr.ItemArray[1].ToString();

                                    // The summary is never empty here because the header was just
                                    // appended, so every error row starts on a new line.
                                    if (!string.IsNullOrEmpty(cMensagemRetornoDetalhada))
                                    {
                                        cMensagemRetornoDetalhada += Environment.NewLine;
                                    }

                                    cMensagemRetornoDetalhada += string.Format("{0} - {1}", cNumeroErro, cDescricaoErro);
                                }
                            }
                        }
                    }
                    catch { }

                }
                //Gravar informacoes em GERENCIAMENTORISCO_XML
                string complementoNome;
                // Inside a trip the database record is keyed by sequence, operation and complement
                // and replaces an earlier one; outside a trip a new row is inserted each time with
                // the group, company, risk manager and user.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // File-name example: sequence 42 and complement "123" give "42_123".
                    complementoNome = pSequenciaGerenciamentoRisco + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Virtual.Types.SolriRa.Enums.Operacao.CadastrarMotorista, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    // File-name example: group 1, company 2, risk manager 3 and complement "123"
                    // at 14:05:09 give "1_2_3_123_140509"; two standalone calls within the same
                    // second produce the same name.
                    complementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Virtual.Types.SolriRa.Enums.Operacao.CadastrarMotorista, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada,pCodigoUsuario);
                }

                //Gravar informacoes em arquivo XML
                LogProvider.LogAtual.AddMensagem("Gravou xml", Virtual.OpenAccess.TipoMensagemLog.Alerta);
                // Only the sent document goes to the file; the reply is kept in the database
                // alone.
                SaveXml("CadastrarMotorista", complementoNome, xmlDocumentEnvio, null);
            }
            catch (Exception ex)
            {
                // Failures are only logged, never returned, so the caller's result is unaffected.
                string cMensagemException = ex.Message == null ? "" : ex.Message.ToString();
                string cErrorInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cErrorInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

        }
        /// <summary>
        /// Records a driver consult the same way GravarXMLMotorista records a registration, except
        /// that the sent object is always the consult request. ConsultarMotorista calls it only
        /// inside a trip.
        /// </summary>
        private void GravarXMLConsultaMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, ConsultaMotorista pConsultaMotorista, sgrData pRetornoWS,int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlDocumentEnvio = null;
                XmlDocument xmlDocumentRetorno = null;

                string cMensagemRetornoDetalhada = null;

                if (pConsultaMotorista != null)
                {
                    try
                    {
                        // A consult request has no short and full variants, so it is serialized as
                        // it is.
                        xmlDocumentEnvio = Serializacao.Serialize(pConsultaMotorista);
                    }
                    catch { }
                }
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlDocumentRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    try
                    {
                        // Summary format matches the registration record: "ReturnID: n,
                        // ReturnDescription: text", followed by the TBerros rows one per line.
                        cMensagemRetornoDetalhada += string.Format("ReturnID: {0}, ReturnDescription: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                        if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                        {
                            System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];

                            if (dt.TableName == "TBerros")
                            {
                                cMensagemRetornoDetalhada += Environment.NewLine + Environment.NewLine + "Lista Erros Adicionais:";
                                foreach (System.Data.DataRow dr in dt.Rows)
                                {
                                    string cNumeroErro = dr.ItemArray[0].ToString();
                                    string cDescricaoErro = dr.ItemArray[1].ToString();

                                    if (!string.IsNullOrEmpty(cMensagemRetornoDetalhada))
                                    {
                                        cMensagemRetornoDetalhada += Environment.NewLine;
                                    }

                                    cMensagemRetornoDetalhada += string.Format("{0} - {1}", cNumeroErro, cDescricaoErro);
                                }
                            }
                        }
                    }
                    catch { }

                }
                //Gravar informacoes em GERENCIAMENTORISCO_XML
                string complementoNome;
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    complementoNome = pSequenciaGerenciamentoRisco + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Virtual.Types.SolriRa.Enums.Operacao.CadastrarMotorista, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    // Standalone file names follow the same
                    // group_company_riskmanager_complement_HHmmss pattern as the registration
                    // records.
                    complementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Virtual.Types.SolriRa.Enums.Operacao.CadastrarMotorista, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada,pCodigoUsuario);
                }

                //Gravar informacoes em arquivo XML
                LogProvider.LogAtual.AddMensagem("Gravou xml", Virtual.OpenAccess.TipoMensagemLog.Alerta);
                // The file goes under the ConsultarMotorista service name, apart from the
                // registration files.
                SaveXml("ConsultarMotorista", complementoNome, xmlDocumentEnvio, null);
            }
            catch (Exception ex)
            {
                string cMensagemException = ex.Message == null ? "" : ex.Message.ToString();
                string cErrorInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cErrorInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

        }
        /// <summary>
        /// Vehicle counterpart of ConsultarCadastrarMotorista with one rule fewer: there is no
        /// profession check, so a vehicle the service already knows is not registered again by this
        /// method; only ReturnID 3 from the consult triggers registration.
        /// </summary>
        public RetornoWSVeiculo ConsultarCadastrarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo,int pCodigoUsuario)
        {
            RetornoWSVeiculo cRetorno = new RetornoWSVeiculo();
            bool bCadastrar = false;
            bool bEfetuarPesquisa = false;

            // As with drivers, the consult makes no login of its own and relies on the key already
            // in pConfiguracao.
            RetornoWSVeiculo cConsultarVeiculo = ConsultarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo,pCodigoUsuario);
            if (cConsultarVeiculo.CodigoRetornoGerenciadoraRisco == 3)
            {
                // ReturnID 3 from the vehicle consult means the service has no record for the
                // value passed in pVeiculo.
                bCadastrar = true;
            }
            else if (cConsultarVeiculo.CodigoSituacaoVeiculoGerenciadoraRisco != null && cConsultarVeiculo.CodigoSituacaoVeiculoGerenciadoraRisco != 2)
            {
                // Situation code 2, or a missing situation, suppresses the search. Example:
                // FLSITVEIC 1 sets EfetuarPesquisa, FLSITVEIC 2 does not.
                bEfetuarPesquisa = true;
            }

            if (bCadastrar)
            {
                // The registration reply then decides EfetuarPesquisa and CodigoPesquisa through
                // CDVEIC.
                return CadastrarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo,pCodigoUsuario);
            }
            else
            {
                // Nothing was sent on this branch; the message is the same one used after a real
                // send.
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                cRetorno.Mensagem = "Arquivo enviado com sucesso!";
                cRetorno.EfetuarPesquisa = bEfetuarPesquisa;
                // The vehicle code is copied only when the consult returned CDVEIC; EnviarViagem
                // skips the search when CodigoPesquisa is 0.
                if (cConsultarVeiculo.CodigoVeiculoGerenciadoraRisco != null)
                    cRetorno.CodigoPesquisa = (int)cConsultarVeiculo.CodigoVeiculoGerenciadoraRisco;
                return cRetorno;
            }
        }
        /// <summary>
        /// Registers a vehicle in the same build, send, record and process phases as
        /// CadastrarMotorista, each phase ending the call with Falha on an exception. Unlike
        /// drivers, no required sub-record is checked before sending.
        /// </summary>
        public RetornoWSVeiculo CadastrarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            RetornoWSVeiculo cRetorno = new RetornoWSVeiculo();
            sgrData RetornoWS = null;
            DrateVio.Virtual.Types.SolriRa.OpenTech.CadastroVeiculoCompleto cadastroVeiculoCompleto = null;

            // Same login rule as for drivers: only standalone calls log in here, and the login is
            // outside the try blocks.
            if (pSequenciaGerenciamentoRisco == 0)
            {
                string loginMessage = Login(pConfiguracao);
                if (!string.IsNullOrEmpty(loginMessage))
                {
                    LogProvider.LogAtual.AddMensagem(loginMessage, Virtual.OpenAccess.TipoMensagemLog.Erro);
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = loginMessage;
                    return cRetorno;
                }
            }

            //*** Gerar XML a ser enviado para o OpenTech
            try
            {
                // Builds both the short record (cadastroVeicRapido) and the extended fields for
                // the value in pVeiculo, which is the main vehicle or one of the trailers when
                // called from EnviarViagem.
                cadastroVeiculoCompleto = new Virtual.BLL.SolriRa.OpenTech.CadastroVeiculo(conexao).GerarCadastroVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            //*** Envio para o OpenTech
            try
            {
                // UtilizarPesquisaVeiculo 1 sends the full registration and any other value the
                // short one; GravarXMLVeiculo uses the same flag to serialize the matching part.
                if (pConfiguracao.UtilizarPesquisaVeiculo == 1)
                {
                    RetornoWS = TransmitirCadastroVeiculoComPesquisa(pConfiguracao, cadastroVeiculoCompleto);
                }
                else
                {
                    RetornoWS = TransmitirCadastroVeiculoSemPesquisa(pConfiguracao, cadastroVeiculoCompleto.cadastroVeicRapido);
                }
            }
            catch (Exception ex)
            {
                // Recorded with a null reply so the attempted data is kept after a transport
                // failure.
                GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, cadastroVeiculoCompleto, null,pCodigoUsuario);

                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            // Recorded before processing, so the stored data exists even if reading the reply
            // throws.
            GravarXMLVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, cadastroVeiculoCompleto, RetornoWS,pCodigoUsuario);

            //*** Processar Retorno do WS
            try
            {
                // An exception while reading the reply tables becomes Falha in the catch below.
                return ProcessarRetornoCadastrarVeiculo(RetornoWS);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

        }
        /// <summary>
        /// Vehicle counterpart of ConsultarMotorista: no login, Sucesso for any reply that arrives,
        /// the raw ReturnID in CodigoRetornoGerenciadoraRisco, and recording only inside a trip.
        /// </summary>
        public RetornoWSVeiculo ConsultarVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo,int pCodigoUsuario)
        {
            RetornoWSVeiculo cRetorno = new RetornoWSVeiculo();
            ConsultaVeiculo cConsultaVeiculo = new ConsultaVeiculo();
            sgrData RetornoWS = null;

            //*** Gerar XML a ser enviado para o OpenTech
            try
            {
                // The generator needs the shared connection; its failure ends the consult before
                // any web call.
                cConsultaVeiculo = new Virtual.BLL.SolriRa.OpenTech.ConsultaVeiculo(conexao).GerarConsultaVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            //*** Envio para o OpenTech
            try
            {
                // Uses the key and codes from pConfiguracao.LoginWS, so the Configuracao must
                // already be logged in.
                RetornoWS = TransmitirConsultarVeiculo(pConfiguracao, cConsultaVeiculo);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            // Standalone consults, such as those made by PesquisaVeiculo with sequence 0, are not
            // recorded.
            if (pSequenciaGerenciamentoRisco != 0)
            {
                GravarXMLConsultaVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, cConsultaVeiculo, RetornoWS,pCodigoUsuario);
            }

            //*** Processar Retorno do WS
            try
            {
                // Processing exceptions are reported as Falha with the exception message.
                return ProcessarRetornoConsultarVeiculo(RetornoWS);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }
        }
        /// <summary>
        /// Consults by the country of origin and plate number of the generated request, with the
        /// key and codes from pConfiguracao.
        /// </summary>
        public sgrData TransmitirConsultarVeiculo(Configuracao pConfiguracao, ConsultaVeiculo pConsultaVeiculo) {
            sgrData RetornoWS = null;
            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                RetornoWS = ws.sgrConsultaVeic(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech, pConsultaVeiculo.CdPaisOrigem, pConsultaVeiculo.NrPlaca);
            }
            return RetornoWS;
        }
        /// <summary>
        /// Converts the short vehicle record to the service type and sends it with the key and
        /// codes from pConfiguracao.LoginWS, unlike the short driver registration, which takes them
        /// from its own record.
        /// </summary>
        public sgrData TransmitirCadastroVeiculoSemPesquisa(Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.OpenTech.CadastroVeiculo pCadastroVeiculo)
        {
            sgrData RetornoWS = null;
            DrateVio.Virtual.Services.WS.SolriRa.OpenTech.CadastroVeiculo cadastroVeiculo = TransmitirCadastroVeiculo_PreencherDados_SemPesquisa(pCadastroVeiculo);

            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                RetornoWS = ws.sgrAdicionarVeiculoRapidoCompV5(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech, cadastroVeiculo);
            }
            return RetornoWS;
        }
        /// <summary>
        /// Converts the full record, including its nested short part, and sends it in one object
        /// together with the configured key and codes.
        /// </summary>
        public sgrData TransmitirCadastroVeiculoComPesquisa(Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.OpenTech.CadastroVeiculoCompleto pCadastroVeiculo)
        {
            sgrData RetornoWS = null;
            DrateVio.Virtual.Services.WS.SolriRa.OpenTech.CadastroVeiculoCompleto CadastroVeiculoCompleto = TransmitirCadastroVeiculo_PreencherDados_ComPesquisa(pCadastroVeiculo);

            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                RetornoWS = ws.sgrGerarVeiculoV8(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech, CadastroVeiculoCompleto);
            }
            return RetornoWS;
        }
        /// <summary>
        /// Field-by-field copy between two classes of the same name in different namespaces; a
        /// field missing here is simply not sent, so a new field must be added both here and in the
        /// full-record copy below.
        /// </summary>
        private DrateVio.Virtual.Services.WS.SolriRa.OpenTech.CadastroVeiculo TransmitirCadastroVeiculo_PreencherDados_SemPesquisa(DrateVio.Virtual.Types.SolriRa.OpenTech.CadastroVeiculo pCadastroVeiculo)
        {
            DrateVio.Virtual.Services.WS.SolriRa.OpenTech.CadastroVeiculo CadastroVeiculo = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.CadastroVeiculo();

            CadastroVeiculo.cdpaisorigem = pCadastroVeiculo.cdpaisorigem;
            CadastroVeiculo.cdModVeic = pCadastroVeiculo.cdModVeic;
            CadastroVeiculo.cdTpVeic = pCadastroVeiculo.cdTpVeic;
            CadastroVeiculo.cdCor = pCadastroVeiculo.cdCor;
            CadastroVeiculo.nrAnoFab = pCadastroVeiculo.nrAnoFab;
            CadastroVeiculo.cdTipoCar = pCadastroVeiculo.cdTipoCar;
            CadastroVeiculo.cdCidLicencia = pCadastroVeiculo.cdCidLicencia;
            CadastroVeiculo.nrPlaca = pCadastroVeiculo.nrPlaca;
            CadastroVeiculo.nrFrota = pCadastroVeiculo.nrFrota;

            CadastroVeiculo.cdEmpRastrea = pCadastroVeiculo.cdEmpRastrea;
            CadastroVeiculo.cdEnderRastr = pCadastroVeiculo.cdEnderRastr;
            CadastroVeiculo.cdEmpRastrea2 = pCadastroVeiculo.cdEmpRastrea2;
            CadastroVeiculo.cdEnderRastr2 = pCadastroVeiculo.cdEnderRastr2;

            CadastroVeiculo.flVinculo = pCadastroVeiculo.flVinculo;

            CadastroVeiculo.flTpRastGPRS = pCadastroVeiculo.flTpRastGPRS;
            CadastroVeiculo.flTpRastSatelital = pCadastroVeiculo.flTpRastSatelital;

            CadastroVeiculo.vlCapPallets = pCadastroVeiculo.vlCapPallets;
            CadastroVeiculo.vlTara = pCadastroVeiculo.vlTara;
            CadastroVeiculo.vlCapVol = pCadastroVeiculo.vlCapVol;
            CadastroVeiculo.vlCapPeso = pCadastroVeiculo.vlCapPeso;

            // A null accessory collection stays null in the output; otherwise ToArray gives the
            // array form the service type expects.
            if (pCadastroVeiculo.acessorios != null)
            {
                CadastroVeiculo.acessorios = pCadastroVeiculo.acessorios.ToArray();
            }

            CadastroVeiculo.dtInicialTolerancia = pCadastroVeiculo.dtInicialTolerancia;
            CadastroVeiculo.dtFinalTolerancia = pCadastroVeiculo.dtFinalTolerancia;
            CadastroVeiculo.dtAlterTolerancia = pCadastroVeiculo.dtAlterTolerancia;
            CadastroVeiculo.cdOpTolerancia = pCadastroVeiculo.cdOpTolerancia;

            return CadastroVeiculo;
        }
        /// <summary>
        /// Builds the full vehicle object for the search variant: first a new nested short record
        /// copied from the input's, then the extended fields. A null nested short record in the
        /// input throws NullReferenceException, which CadastrarVeiculo reports as Falha.
        /// </summary>
        private DrateVio.Virtual.Services.WS.SolriRa.OpenTech.CadastroVeiculoCompleto TransmitirCadastroVeiculo_PreencherDados_ComPesquisa(DrateVio.Virtual.Types.SolriRa.OpenTech.CadastroVeiculoCompleto pCadastroVeiculoCompleto)
        {
            DrateVio.Virtual.Services.WS.SolriRa.OpenTech.CadastroVeiculoCompleto CadastroVeiculoCompleto = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.CadastroVeiculoCompleto();

            #region Cadastro Veiculo Rapido
            // The nested record is a new web-service object rather than the input's, because the
            // two classes are distinct types.
            CadastroVeiculoCompleto.cadastroVeicRapido = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.CadastroVeiculo();

            CadastroVeiculoCompleto.cadastroVeicRapido.cdpaisorigem = pCadastroVeiculoCompleto.cadastroVeicRapido.cdpaisorigem;
            CadastroVeiculoCompleto.cadastroVeicRapido.cdModVeic = pCadastroVeiculoCompleto.cadastroVeicRapido.cdModVeic;
            CadastroVeiculoCompleto.cadastroVeicRapido.cdTpVeic = pCadastroVeiculoCompleto.cadastroVeicRapido.cdTpVeic;
            CadastroVeiculoCompleto.cadastroVeicRapido.cdCor = pCadastroVeiculoCompleto.cadastroVeicRapido.cdCor;
            CadastroVeiculoCompleto.cadastroVeicRapido.nrAnoFab = pCadastroVeiculoCompleto.cadastroVeicRapido.nrAnoFab;
            CadastroVeiculoCompleto.cadastroVeicRapido.cdTipoCar = pCadastroVeiculoCompleto.cadastroVeicRapido.cdTipoCar;
            CadastroVeiculoCompleto.cadastroVeicRapido.cdCidLicencia = pCadastroVeiculoCompleto.cadastroVeicRapido.cdCidLicencia;
            CadastroVeiculoCompleto.cadastroVeicRapido.nrPlaca = pCadastroVeiculoCompleto.cadastroVeicRapido.nrPlaca;
            CadastroVeiculoCompleto.cadastroVeicRapido.nrFrota = pCadastroVeiculoCompleto.cadastroVeicRapido.nrFrota;

            CadastroVeiculoCompleto.cadastroVeicRapido.cdEmpRastrea = pCadastroVeiculoCompleto.cadastroVeicRapido.cdEmpRastrea;
            CadastroVeiculoCompleto.cadastroVeicRapido.cdEnderRastr = pCadastroVeiculoCompleto.cadastroVeicRapido.cdEnderRastr;
            CadastroVeiculoCompleto.cadastroVeicRapido.cdEmpRastrea2 = pCadastroVeiculoCompleto.cadastroVeicRapido.cdEmpRastrea2;
            CadastroVeiculoCompleto.cadastroVeicRapido.cdEnderRastr2 = pCadastroVeiculoCompleto.cadastroVeicRapido.cdEnderRastr2;

            CadastroVeiculoCompleto.cadastroVeicRapido.flVinculo = pCadastroVeiculoCompleto.cadastroVeicRapido.flVinculo;

            CadastroVeiculoCompleto.cadastroVeicRapido.vlCapPallets = pCadastroVeiculoCompleto.cadastroVeicRapido.vlCapPallets;
            CadastroVeiculoCompleto.cadastroVeicRapido.vlTara = pCadastroVeiculoCompleto.cadastroVeicRapido.vlTara;
            CadastroVeiculoCompleto.cadastroVeicRapido.vlCapVol = pCadastroVeiculoCompleto.cadastroVeicRapido.vlCapVol;
            CadastroVeiculoCompleto.cadastroVeicRapido.vlCapPeso = pCadastroVeiculoCompleto.cadastroVeicRapido.vlCapPeso;

            // Same null rule for accessories as in the short copy: null stays null, otherwise the
            // collection becomes an array.
            if (pCadastroVeiculoCompleto.cadastroVeicRapido.acessorios != null)
            {
                CadastroVeiculoCompleto.cadastroVeicRapido.acessorios = pCadastroVeiculoCompleto.cadastroVeicRapido.acessorios.ToArray();
            }

            CadastroVeiculoCompleto.cadastroVeicRapido.dtInicialTolerancia = pCadastroVeiculoCompleto.cadastroVeicRapido.dtInicialTolerancia;
            CadastroVeiculoCompleto.cadastroVeicRapido.dtFinalTolerancia = pCadastroVeiculoCompleto.cadastroVeicRapido.dtFinalTolerancia;
            CadastroVeiculoCompleto.cadastroVeicRapido.dtAlterTolerancia = pCadastroVeiculoCompleto.cadastroVeicRapido.dtAlterTolerancia;
            CadastroVeiculoCompleto.cadastroVeicRapido.cdOpTolerancia = pCadastroVeiculoCompleto.cadastroVeicRapido.cdOpTolerancia;

            CadastroVeiculoCompleto.cadastroVeicRapido.flTpRastSatelital = pCadastroVeiculoCompleto.cadastroVeicRapido.flTpRastSatelital;
            CadastroVeiculoCompleto.cadastroVeicRapido.flTpRastGPRS = pCadastroVeiculoCompleto.cadastroVeicRapido.flTpRastGPRS;
            #endregion

            // The remaining fields are copied one to one with no conversion or validation; checks
            // on their values, if any, happen in the service.
            CadastroVeiculoCompleto.cdTpComb = pCadastroVeiculoCompleto.cdTpComb;
            CadastroVeiculoCompleto.nrAnoMod = pCadastroVeiculoCompleto.nrAnoMod;
            CadastroVeiculoCompleto.vlOdometro = pCadastroVeiculoCompleto.vlOdometro;

            CadastroVeiculoCompleto.nrChassi = pCadastroVeiculoCompleto.nrChassi;
            CadastroVeiculoCompleto.nrRenavam = pCadastroVeiculoCompleto.nrRenavam;

            CadastroVeiculoCompleto.nrCert = pCadastroVeiculoCompleto.nrCert;
            CadastroVeiculoCompleto.dtEmis = pCadastroVeiculoCompleto.dtEmis;
            CadastroVeiculoCompleto.dtTransf = pCadastroVeiculoCompleto.dtTransf;

            CadastroVeiculoCompleto.cdpaisorigemProp = pCadastroVeiculoCompleto.cdpaisorigemProp;
            CadastroVeiculoCompleto.cdOrgaEmisRG = pCadastroVeiculoCompleto.cdOrgaEmisRG;
            CadastroVeiculoCompleto.dtExped = pCadastroVeiculoCompleto.dtExped;

            CadastroVeiculoCompleto.nrCGCCPF = pCadastroVeiculoCompleto.nrCGCCPF;
            CadastroVeiculoCompleto.nrIdent = pCadastroVeiculoCompleto.nrIdent;
            CadastroVeiculoCompleto.cdPaisNac = pCadastroVeiculoCompleto.cdPaisNac;
            CadastroVeiculoCompleto.cdNaturalidade = pCadastroVeiculoCompleto.cdNaturalidade;

            CadastroVeiculoCompleto.dtNasc = pCadastroVeiculoCompleto.dtNasc;

            CadastroVeiculoCompleto.dsNome = pCadastroVeiculoCompleto.dsNome;
            CadastroVeiculoCompleto.dsPai = pCadastroVeiculoCompleto.dsPai;
            CadastroVeiculoCompleto.dsMae = pCadastroVeiculoCompleto.dsMae;
            CadastroVeiculoCompleto.dsConjuge = pCadastroVeiculoCompleto.dsConjuge;

            CadastroVeiculoCompleto.dsComplRua = pCadastroVeiculoCompleto.dsComplRua;

            CadastroVeiculoCompleto.flSexo = pCadastroVeiculoCompleto.flSexo;

            CadastroVeiculoCompleto.cdCid = pCadastroVeiculoCompleto.cdCid;
            CadastroVeiculoCompleto.dsRua = pCadastroVeiculoCompleto.dsRua;
            CadastroVeiculoCompleto.nrRua = pCadastroVeiculoCompleto.nrRua;
            CadastroVeiculoCompleto.dsBairro = pCadastroVeiculoCompleto.dsBairro;
            CadastroVeiculoCompleto.dsComplRua = pCadastroVeiculoCompleto.dsComplRua;
            CadastroVeiculoCompleto.nrCEP = pCadastroVeiculoCompleto.nrCEP;

            CadastroVeiculoCompleto.nrDDD1 = pCadastroVeiculoCompleto.nrDDD1;
            CadastroVeiculoCompleto.nrFone1 = pCadastroVeiculoCompleto.nrFone1;
            CadastroVeiculoCompleto.nrDDD2 = pCadastroVeiculoCompleto.nrDDD2;
            CadastroVeiculoCompleto.nrFone2 = pCadastroVeiculoCompleto.nrFone2;
            CadastroVeiculoCompleto.nrDDDFax = pCadastroVeiculoCompleto.nrDDDFax;
            CadastroVeiculoCompleto.nrFax = pCadastroVeiculoCompleto.nrFax;

            CadastroVeiculoCompleto.dsEmail = pCadastroVeiculoCompleto.dsEmail;
            CadastroVeiculoCompleto.dtVctoMapa = pCadastroVeiculoCompleto.dtVctoMapa;
            CadastroVeiculoCompleto.dtVctoCapacitacao = pCadastroVeiculoCompleto.dtVctoCapacitacao;
            CadastroVeiculoCompleto.dtVctoCalibragem = pCadastroVeiculoCompleto.dtVctoCalibragem;
            CadastroVeiculoCompleto.nrMetaFinanceiraKm = pCadastroVeiculoCompleto.nrMetaFinanceiraKm;
            CadastroVeiculoCompleto.nrMetaFinanceiraRs = pCadastroVeiculoCompleto.nrMetaFinanceiraRs;
            CadastroVeiculoCompleto.nrCNPJCPFAlienador = pCadastroVeiculoCompleto.nrCNPJCPFAlienador;
            CadastroVeiculoCompleto.dsNomeAlienador = pCadastroVeiculoCompleto.dsNomeAlienador;
            CadastroVeiculoCompleto.antt = pCadastroVeiculoCompleto.antt;
            CadastroVeiculoCompleto.dtValidadeRNTRC = pCadastroVeiculoCompleto.dtValidadeRNTRC;

            return CadastroVeiculoCompleto;

        }
        /// <summary>
        /// Same mapping as the driver registration reply, with CDVEIC as the code that starts a
        /// vehicle search.
        /// </summary>
        private RetornoWSVeiculo ProcessarRetornoCadastrarVeiculo(sgrData pRetornoWS)
        {
            RetornoWSVeiculo cRetorno = new RetornoWSVeiculo();
            // Set explicitly so a success reply without a usable CDVEIC reports that no search is
            // needed.
            cRetorno.EfetuarPesquisa = false;

            if (pRetornoWS.ReturnID == 0)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;

                if (!string.IsNullOrEmpty(pRetornoWS.ReturnDescription))
                {
                    // The service description follows the fixed text after a space when present.
                    cRetorno.Mensagem = "Arquivo enviado com sucesso! " + pRetornoWS.ReturnDescription;
                }
                else
                {
                    cRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }

                if (pRetornoWS.ReturnDataset != null)
                {
                    // Tables[0] is indexed without a count check; the last row whose CDVEIC casts
                    // to int sets CodigoPesquisa, and EfetuarPesquisa stays true once any row gave
                    // a non-zero code.
                    foreach (System.Data.DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                    {
                        // DBNull passes this check; the cast then fails and the empty catch skips
                        // the row. A missing column throws outside that catch and reaches
                        // CadastrarVeiculo.
                        if (dr["CDVEIC"] != null)
                        {
                            try
                            {
                                cRetorno.CodigoPesquisa = (int)dr["CDVEIC"];
                                if (cRetorno.CodigoPesquisa != 0)
                                    cRetorno.EfetuarPesquisa = true;
                            }
                            catch { }
                        }
                    }
                }
            }
            else
            {
                // Rejection text: code and description, then "; Lista Erros Adicionais: " and
                // "number - text;" for each TBerros row when present.
                string cDescricao = string.Format("Código Retorno: {0}, Mensagem: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                try
                {
                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];
                        // Other table names in a rejection are ignored; only TBerros is read as an
                        // error list.
                        if (dt.TableName == "TBerros")
                        {
                            cDescricao += "; Lista Erros Adicionais: ";

                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                string cNumeroErro = dr.ItemArray[0].ToString();
                                string cDescricaoErro = dr.ItemArray[1].ToString();
                                cDescricao += string.Format("{0} - {1};", cNumeroErro, cDescricaoErro);
                            }
                        }
                    }
                }
                catch { }

                // The rejection prefix distinguishes service refusals from local exceptions, which
                // return the bare exception message.
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cDescricao;

            }

            return cRetorno;
        }
        /// <summary>
        /// Copies the vehicle consult reply: CDVEIC, FLSITVEIC, DSSITUACAO and the consult and
        /// expiry dates, each read in its own try so one bad cell does not block the others.
        /// SituacaoEnvio is Sucesso for any reply.
        /// </summary>
        private RetornoWSVeiculo ProcessarRetornoConsultarVeiculo(sgrData pRetornoWS)
        {
            RetornoWSVeiculo cRetorno = new RetornoWSVeiculo();
            cRetorno.EfetuarPesquisa = false;
            cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
            cRetorno.CodigoRetornoGerenciadoraRisco = pRetornoWS.ReturnID;
            cRetorno.Mensagem = string.Format("Código Retorno: {0}, Mensagem: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

            cRetorno.CodigoRetornoGerenciadoraRisco = pRetornoWS.ReturnID;
            cRetorno.Mensagem = string.Format("Código Retorno: {0}, Mensagem: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

            // With several rows, each property ends with the value from the last row where it
            // could be read; Tables[0] is indexed without a count check.
            if (pRetornoWS.ReturnDataset != null)
            {
                foreach (System.Data.DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    try
                    {
                        // CDVEIC becomes CodigoPesquisa in ConsultarCadastrarVeiculo and pCodVeic
                        // in PesquisaVeiculo.
                        cRetorno.CodigoVeiculoGerenciadoraRisco = (int)dr["CDVEIC"];
                    }
                    catch { }
                    try
                    {
                        // FLSITVEIC decides the follow-up search: any value other than 2 requests
                        // it.
                        cRetorno.CodigoSituacaoVeiculoGerenciadoraRisco = (int)dr["FLSITVEIC"];
                    }
                    catch { }
                    try
                    {
                        cRetorno.DescricaoSituacaoVeiculoGerenciadoraRisco = (string)dr["DSSITUACAO"];
                    }
                    catch { }
                    try
                    {
                        cRetorno.DataConsultaGerenciadoraRisco = (System.DateTime)dr["DTCONSULTA"];
                    }
                    catch { }
                    try
                    {
                        cRetorno.DataExpericaoGerenciadoraRisco = (System.DateTime)dr["DTEXPIRACAO"];
                    }
                    catch { }
                }
            }
            return cRetorno;
        }
        /// <summary>
        /// Records a vehicle registration attempt like GravarXMLMotorista, but the summary-building
        /// steps have no try of their own, so an error while reading the reply's tables skips the
        /// database and file writes and only reaches the log through the outer catch.
        /// </summary>
        private void GravarXMLVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, DrateVio.Virtual.Types.SolriRa.OpenTech.CadastroVeiculoCompleto pCadastroVeiculoCompleto, sgrData pRetornoWS,int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlDocumentEnvio = null;
                XmlDocument xmlDocumentRetorno = null;

                string cMensagemRetornoDetalhada = null;

                if (pCadastroVeiculoCompleto != null)
                {
                    try
                    {
                        // Serializes the same part CadastrarVeiculo sent, chosen by the same flag.
                        if (pConfiguracao.UtilizarPesquisaVeiculo == 1)
                            xmlDocumentEnvio = Serializacao.Serialize(pCadastroVeiculoCompleto);
                        else
                            xmlDocumentEnvio = Serializacao.Serialize(pCadastroVeiculoCompleto.cadastroVeicRapido);
                    }
                    catch { }
                }
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlDocumentRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    // With no reply this block is skipped and the stored summary stays null.
                    cMensagemRetornoDetalhada += string.Format("ReturnID: {0}, ReturnDescription: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];

                        if (dt.TableName == "TBerros")
                        {
                            cMensagemRetornoDetalhada += Environment.NewLine + Environment.NewLine + "Lista Erros Adicionais:";
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                string cNumeroErro = dr.ItemArray[0].ToString();
                                string cDescricaoErro = dr.ItemArray[1].ToString();

                                if (!string.IsNullOrEmpty(cMensagemRetornoDetalhada))
                                {
                                    cMensagemRetornoDetalhada += Environment.NewLine;
                                }

                                cMensagemRetornoDetalhada += string.Format("{0} - {1}", cNumeroErro, cDescricaoErro);
                            }
                        }
                    }
                }
                //*** Gravar informacoes em GERENCIAMENTORISCO_XML
                string complementoNome;
                // Inside a trip the row is keyed by sequence, operation and vehicle value and
                // replaces an earlier one; outside, a new row is inserted.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    complementoNome = pSequenciaGerenciamentoRisco + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Virtual.Types.SolriRa.Enums.Operacao.CadastrarVeiculo, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    // Example: group 1, company 2, risk manager 3 and vehicle "ABC1234" at
                    // 09:30:00 give "1_2_3_ABC1234_093000".
                    complementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Virtual.Types.SolriRa.Enums.Operacao.CadastrarVeiculo, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada,pCodigoUsuario);
                }

                //Gravar informacoes em arquivo XML
                LogProvider.LogAtual.AddMensagem("Gravou xml", Virtual.OpenAccess.TipoMensagemLog.Alerta);
                // Only the sent document is written to the file.
                SaveXml("CadastrarVeiculo", complementoNome, xmlDocumentEnvio, null);
            }
            catch (Exception ex)
            {
                string cMensagemException = ex.Message == null ? "" : ex.Message.ToString();
                string cErrorInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cErrorInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

        }
        /// <summary>
        /// Records a vehicle consult; ConsultarVeiculo calls it only inside a trip. As in
        /// GravarXMLVeiculo, a failure while reading the error table stops the remaining writes and
        /// is only logged.
        /// </summary>
        private void GravarXMLConsultaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, ConsultaVeiculo pConsultaVeiculo, sgrData pRetornoWS,int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlDocumentEnvio = null;
                XmlDocument xmlDocumentRetorno = null;

                string cMensagemRetornoDetalhada = null;

                if (pConsultaVeiculo != null)
                {
                    try
                    {
                        // A consult request is serialized as it is; a failure leaves the sent
                        // document null.
                        xmlDocumentEnvio = Serializacao.Serialize(pConsultaVeiculo);
                    }
                    catch { }
                }
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlDocumentRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    // The summary starts with the code and description; the TBerros rows follow
                    // one per line.
                    cMensagemRetornoDetalhada += string.Format("ReturnID: {0}, ReturnDescription: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];

                        if (dt.TableName == "TBerros")
                        {
                            cMensagemRetornoDetalhada += Environment.NewLine + Environment.NewLine + "Lista Erros Adicionais:";
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                string cNumeroErro = dr.ItemArray[0].ToString();
                                string cDescricaoErro = dr.ItemArray[1].ToString();

                                if (!string.IsNullOrEmpty(cMensagemRetornoDetalhada))
                                {
                                    cMensagemRetornoDetalhada += Environment.NewLine;
                                }

                                cMensagemRetornoDetalhada += string.Format("{0} - {1}", cNumeroErro, cDescricaoErro);
                            }
                        }
                    }
                }
                //*** Gravar informacoes em GERENCIAMENTORISCO_XML
                string complementoNome;
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    complementoNome = pSequenciaGerenciamentoRisco + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Virtual.Types.SolriRa.Enums.Operacao.CadastrarVeiculo, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    complementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Virtual.Types.SolriRa.Enums.Operacao.CadastrarVeiculo, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada,pCodigoUsuario);
                }

                //Gravar informacoes em arquivo XML
                LogProvider.LogAtual.AddMensagem("Gravou xml", Virtual.OpenAccess.TipoMensagemLog.Alerta);
                // Files go under the service name "ConsultaVeiculo".
                SaveXml("ConsultaVeiculo", complementoNome, xmlDocumentEnvio, null);
            }
            catch (Exception ex)
            {
                string cMensagemException = ex.Message == null ? "" : ex.Message.ToString();
                string cErrorInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cErrorInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

        }
        /// <summary>
        /// Cancels a trip already sent: loads the trip record by sequence, always logs in, sends
        /// the cancel with the trip number stored on the record and the justification, records the
        /// reply, and on success marks the record as Cancelado.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(Configuracao pConfiguracao, long pSequenciaGR=0, string pJustificativa="")
        {
            sgrData RetornoWS = null;
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();
            GerenciamentoRiscoSelectRetorno cGerenciamentoRiscoSelect = null;
            long cSequenciaGR = pSequenciaGR;

            try
            {
                // The record supplies NumeroGerenciamentoRisco for the cancel call and Sequencia
                // for the status update.
                cGerenciamentoRiscoSelect = new Virtual.BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRisco(cSequenciaGR);

                //Login
                string loginMessage = Login(pConfiguracao);
                // A rejected login returns its description as the message and ends the call before
                // the cancel is sent.
                if (!string.IsNullOrEmpty(loginMessage))
                {
                    LogProvider.LogAtual.AddMensagem(loginMessage, Virtual.OpenAccess.TipoMensagemLog.Erro);
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = loginMessage;
                    return cRetorno;
                }
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            //Transmitir solicitacao para cancelar a viagem
            try
            {
                // Convert.ToInt32 throws for a non-numeric or out-of-range
                // NumeroGerenciamentoRisco; that exception is caught below and returned as Falha
                // before any web call.
                RetornoWS = TransmitirCancelarViagem(pConfiguracao, Convert.ToInt32(cGerenciamentoRiscoSelect.NumeroGerenciamentoRisco), pJustificativa);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            // Recorded under the sequence passed in; with the default 0, SaveXmlBD writes nothing.
            GravarXMLCancelarViagem(pConfiguracao, pSequenciaGR, RetornoWS);

            //Processar Retorno do WS
            try
            {
                // Processing also updates the stored status, so a database error during that
                // update is reported as Falha even after the service accepted the cancel.
                return ProcessarRetornoCancelarViagem(RetornoWS, cGerenciamentoRiscoSelect,pJustificativa);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }
        }
        /// <summary>
        /// Sends the cancel with the configured key and codes; the trip number must already fit in
        /// an int.
        /// </summary>
        public sgrData TransmitirCancelarViagem(Configuracao pConfiguracao, int pCodigoViagem, string pJustificativa="")
        {
            sgrData RetornoWS = null;

            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                RetornoWS = ws.sgrCancelarViagem(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech, pCodigoViagem, 1, pJustificativa);
            }
            return RetornoWS;
        }
        /// <summary>
        /// On ReturnID 0 the description is appended directly after "Viagem cancelada!" and the
        /// trip record is set to Cancelado with the justification as its text; any other code
        /// returns Falha and leaves the stored status untouched.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoCancelarViagem(sgrData retornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect,string pJustificativa="")
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            if (retornoWS.ReturnID == 0)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                if (!string.IsNullOrEmpty(retornoWS.ReturnDescription))
                {
                    cRetorno.Mensagem = "Viagem cancelada!" + retornoWS.ReturnDescription;
                }
                else
                {
                    cRetorno.Mensagem = "Viagem cancelada!";
                }
                // Writes the Cancelado status through the shared connection with an empty trip
                // number and the justification.
                DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado, pJustificativa, "", "",false);             
            }
            else
            {
                string cMensagemRetorno = string.Format("Código Retorno: {0}, Mensagem: {1}", retornoWS.ReturnID, retornoWS.ReturnDescription);

                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                if (!string.IsNullOrEmpty(cMensagemRetorno))
                {
                    cRetorno.Mensagem = "Não foi possível cancelar a viagem: " + cMensagemRetorno;
                }
                else
                {
                    cRetorno.Mensagem = "Não foi possível cancelar a viagem!";
                }
            }
            return cRetorno;
        }
        /// <summary>
        /// Records a cancel reply; there is no request object, so the sent document stays null and
        /// SaveXml is called with both documents null.
        /// </summary>
        private void GravarXMLCancelarViagem(Configuracao pConfiguracao, long pSequenciaGerenciamentoRisco, sgrData pRetornoWS)
        {
            try
            {
                XmlDocument xmlDocumentEnvio = null;
                XmlDocument xmlDocumentRetorno = null;

                string cMensagemRetornoDetalhada = null;

                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlDocumentRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    // The summary is built outside any inner try; an error reading the error table
                    // skips the writes and is only logged.
                    cMensagemRetornoDetalhada += string.Format("ReturnID: {0}, ReturnDescription: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];

                        if (dt.TableName == "TBerros")
                        {
                            cMensagemRetornoDetalhada += Environment.NewLine + Environment.NewLine + "Lista Erros Adicionais:";
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                string cNumeroErro = dr.ItemArray[0].ToString();
                                string cDescricaoErro = dr.ItemArray[1].ToString();

                                if (!string.IsNullOrEmpty(cMensagemRetornoDetalhada))
                                {
                                    cMensagemRetornoDetalhada += Environment.NewLine;
                                }

                                cMensagemRetornoDetalhada += string.Format("{0} - {1}", cNumeroErro, cDescricaoErro);
                            }
                        }
                    }
                }
                //*** Gravar informacoes em GERENCIAMENTORISCO_XML
                SaveXmlBD(pSequenciaGerenciamentoRisco, Virtual.Types.SolriRa.Enums.Operacao.CancelarViagem, "CancelarViagem", xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada);

                //Gravar informacoes em arquivo XML
                LogProvider.LogAtual.AddMensagem("Gravou xml", Virtual.OpenAccess.TipoMensagemLog.Alerta);
                // The file-name part is the plain sequence number.
                SaveXml("CancelarViagem", pSequenciaGerenciamentoRisco.ToString(), xmlDocumentEnvio, null);
            }
            catch (Exception ex)
            {
                string cMensagemException = ex.Message == null ? "" : ex.Message.ToString();
                string cErrorInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cErrorInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

        }
        /// <summary>
        /// Keeps the connection for all later BLL calls; nothing else is initialised, so each
        /// method receives its Configuracao as an argument.
        /// </summary>
        public OpenTech(PelvivioConnection pConexao) {
            conexao = pConexao;
        }
        /// <summary>
        /// Sends a trip. Only the first DUV's SequenciaGR is read; the other list items are not
        /// used here. The trip record, configuration and login come first; then optional driver and
        /// vehicle steps; then the shipment authorization is built, sent, recorded and processed.
        /// </summary>
        public RetornoWSDrateVio EnviarViagem(List<DUVResumido> pDUVList) {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();
            sgrData RetornoWS = null;
            GerenciamentoRiscoSelectRetorno cGerenciamentoRiscoSelect = null;
            Configuracao cConfiguracao;
            // Stays null if the generator fails, but that path returns before the value is used.
            var cAutorizacaoEmbarque = default(DrateVio.Virtual.Types.SolriRa.OpenTech.AutorizacaoEmbarque);
            // Collects tagged messages from the driver and vehicle steps; they reach the caller
            // only if the trip itself is rejected.
            List<string> cMensagemAdicional = new List<string>();
            long cSequenciaGR = 0;

            //*** PREENCHE HEADER
            try
            {
                // An empty list makes FirstOrDefault return null, and reading SequenciaGR then
                // throws; the catch below turns that into Falha.
                cSequenciaGR = pDUVList.FirstOrDefault().SequenciaGR;
                cGerenciamentoRiscoSelect = new Virtual.BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRisco(cSequenciaGR);
                // The configuration is looked up by trip sequence, so the login and every later
                // call use the settings tied to this trip.
                cConfiguracao = DrateVio.Virtual.BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, cSequenciaGR);

                //Login
                string loginMessage = Login(cConfiguracao);
                // One login serves the whole send: the key lands in cConfiguracao, and each call
                // below receives that object with a non-zero sequence, so none of them logs in
                // again.
                if (!string.IsNullOrEmpty(loginMessage))
                {
                    LogProvider.LogAtual.AddMensagem(loginMessage, Virtual.OpenAccess.TipoMensagemLog.Erro);
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = loginMessage;
                    return cRetorno;
                }
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            // Envia Dados de Cadastro de Motorista e Veículo
            #region CADASTRO MOTORISTA E VEÍCULO

            if (cConfiguracao.EnviarCadastroMotoristaVeiculo == 1)
            {
                // Runs only when EnviarCadastroMotoristaVeiculo is 1. Failures of these steps are
                // collected, not returned, so the trip is still sent; an exception anywhere in
                // this block is logged and skips the remaining driver and vehicle steps.
                try
                {
                    //*** Cadastro de Motorista - Sem pesquisa 
                    RetornoWSMotorista cRetornoWSMotorista = ConsultarCadastrarMotorista(cConfiguracao, cGerenciamentoRiscoSelect.GrupoDocumentoOrigem, cGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, cGerenciamentoRiscoSelect.IdGerenciadoraRisco, cSequenciaGR, cGerenciamentoRiscoSelect.MotoristaCpf, cGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                    // A Falha from consult-or-register is kept as "[CADASTRO MOTORISTA]: message"
                    // for the rejection text.
                    if (cRetornoWSMotorista.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                        cMensagemAdicional.Add("[CADASTRO MOTORISTA]: " + cRetornoWSMotorista.Mensagem);

                    // A search is sent only when three things hold: the consult or registration
                    // asked for it, driver searches are enabled in the configuration, and a
                    // non-zero person code is known.
                    if (cRetornoWSMotorista.EfetuarPesquisa)
                    {
                        if (cConfiguracao.UtilizarPesquisaMotorista == 1)
                        {
                            //*** Cadastro Motorista - Com Pesquisa
                            if (cRetornoWSMotorista.CodigoPesquisa != 0)
                            {
                                // Passing the known code means PesquisaMotorista skips its own
                                // consult; the sequence is non-zero, so it skips its login too.
                                RetornoWSMotorista cRetornoWSMotoristaPesquisa = PesquisaMotorista(cConfiguracao, cGerenciamentoRiscoSelect.GrupoDocumentoOrigem, cGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, cGerenciamentoRiscoSelect.IdGerenciadoraRisco, cSequenciaGR, cGerenciamentoRiscoSelect.MotoristaCpf, cRetornoWSMotorista.CodigoPesquisa, cGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                                // The search result is added to the messages whatever its outcome.
                                cMensagemAdicional.Add("[PESQUISA MOTORISTA]: " + cRetornoWSMotoristaPesquisa.Mensagem);
                            }
                        }
                    }

                    //*** Cadastro de Veiculo - Sem pesquisa
                    RetornoWSVeiculo cRetornoWSVeiculo = ConsultarCadastrarVeiculo(cConfiguracao, cGerenciamentoRiscoSelect.GrupoDocumentoOrigem, cGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, cGerenciamentoRiscoSelect.IdGerenciadoraRisco, cSequenciaGR, cGerenciamentoRiscoSelect.Veiculo, cGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                    // The main vehicle uses the same collect-and-continue rule, tagged CAVALO.
                    if (cRetornoWSVeiculo.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                        cMensagemAdicional.Add("[CADASTRO VEÍCULO CAVALO]: " + cRetornoWSVeiculo.Mensagem);

                    // Same three conditions as for the driver, with the vehicle search flag and
                    // CDVEIC code.
                    if (cRetornoWSVeiculo.EfetuarPesquisa)
                    {
                        if (cConfiguracao.UtilizarPesquisaVeiculo == 1)
                        {
                            //*** Cadastro de Veiculo - Com pesquisa
                            if (cRetornoWSVeiculo.CodigoPesquisa != 0)
                            {
                                RetornoWSVeiculo cRetornoWSVeiculoPesquisa = PesquisaVeiculo(cConfiguracao, cGerenciamentoRiscoSelect.GrupoDocumentoOrigem, cGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, cGerenciamentoRiscoSelect.IdGerenciadoraRisco, cSequenciaGR, cGerenciamentoRiscoSelect.Veiculo, cRetornoWSVeiculo.CodigoPesquisa, cGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                                // Added whatever the search outcome.
                                cMensagemAdicional.Add("[PESQUISA VEÍCULO CAVALO]: " + cRetornoWSVeiculoPesquisa.Mensagem);
                            }
                        }
                    }

                    //*** Cadastro de Carretas - Sem pesquisa
                    if (!string.IsNullOrEmpty(cGerenciamentoRiscoSelect.Carreta1))
                    {
                        // Each trailer is handled only when its field is non-empty, in the order
                        // 1, 2, 3, with the same consult, register and search steps as the main
                        // vehicle.
                        RetornoWSVeiculo cRetornoWSVeiculoCarreta1 = ConsultarCadastrarVeiculo(cConfiguracao, cGerenciamentoRiscoSelect.GrupoDocumentoOrigem, cGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, cGerenciamentoRiscoSelect.IdGerenciadoraRisco, cSequenciaGR, cGerenciamentoRiscoSelect.Carreta1, cGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                        if (cRetornoWSVeiculoCarreta1.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                            cMensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA1]: " + cRetornoWSVeiculoCarreta1.Mensagem);

                        if (cRetornoWSVeiculoCarreta1.EfetuarPesquisa)
                        {
                            if (cConfiguracao.UtilizarPesquisaVeiculo == 1)
                            {
                                //*** Cadastro de Carreta1 - Com pesquisa
                                if (cRetornoWSVeiculoCarreta1.CodigoPesquisa != 0)
                                {
                                    // The code from the trailer's own consult or registration is
                                    // used, so each trailer gets its own search.
                                    RetornoWSVeiculo cRetornoWSVeiculoPesquisaCarreta1 = PesquisaVeiculo(cConfiguracao, cGerenciamentoRiscoSelect.GrupoDocumentoOrigem, cGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, cGerenciamentoRiscoSelect.IdGerenciadoraRisco, cSequenciaGR, cGerenciamentoRiscoSelect.Carreta1, cRetornoWSVeiculoCarreta1.CodigoPesquisa, cGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                                    cMensagemAdicional.Add("[PESQUISA VEÍCULO CARRETA1]: " + cRetornoWSVeiculoPesquisaCarreta1.Mensagem);
                                }
                            }
                        }
                    }
                    // Second trailer, skipped when empty; independent of whether the first one was
                    // present.
                    if (!string.IsNullOrEmpty(cGerenciamentoRiscoSelect.Carreta2))
                    {
                        RetornoWSVeiculo cRetornoWSVeiculoCarreta2 = ConsultarCadastrarVeiculo(cConfiguracao, cGerenciamentoRiscoSelect.GrupoDocumentoOrigem, cGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, cGerenciamentoRiscoSelect.IdGerenciadoraRisco, cSequenciaGR, cGerenciamentoRiscoSelect.Carreta2, cGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                        if (cRetornoWSVeiculoCarreta2.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                            cMensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA2]: " + cRetornoWSVeiculoCarreta2.Mensagem);

                        if (cRetornoWSVeiculoCarreta2.EfetuarPesquisa)
                        {
                            if (cConfiguracao.UtilizarPesquisaVeiculo == 1)
                            {
                                //*** Cadastro de Carreta2 - Com pesquisa
                                if (cRetornoWSVeiculoCarreta2.CodigoPesquisa != 0)
                                {
                                    RetornoWSVeiculo cRetornoWSVeiculoPesquisaCarreta2 = PesquisaVeiculo(cConfiguracao, cGerenciamentoRiscoSelect.GrupoDocumentoOrigem, cGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, cGerenciamentoRiscoSelect.IdGerenciadoraRisco, cSequenciaGR, cGerenciamentoRiscoSelect.Carreta2, cRetornoWSVeiculoCarreta2.CodigoPesquisa, cGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                                    cMensagemAdicional.Add("[PESQUISA VEÍCULO CARRETA2]: " + cRetornoWSVeiculoPesquisaCarreta2.Mensagem);
                                }
                            }
                        }
                    }
                    // Third trailer, skipped when empty.
                    if (!string.IsNullOrEmpty(cGerenciamentoRiscoSelect.Carreta3))
                    {
                        RetornoWSVeiculo cRetornoWSVeiculoCarreta3 = ConsultarCadastrarVeiculo(cConfiguracao, cGerenciamentoRiscoSelect.GrupoDocumentoOrigem, cGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, cGerenciamentoRiscoSelect.IdGerenciadoraRisco, cSequenciaGR, cGerenciamentoRiscoSelect.Carreta3, cGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                        if (cRetornoWSVeiculoCarreta3.SituacaoEnvio == Types.SolriRa.Enums.SituacaoEnvio.Falha)
                            cMensagemAdicional.Add("[CADASTRO VEÍCULO CARRETA3]: " + cRetornoWSVeiculoCarreta3.Mensagem);

                        if (cRetornoWSVeiculoCarreta3.EfetuarPesquisa)
                        {
                            if (cConfiguracao.UtilizarPesquisaVeiculo == 1)
                            {
                                //*** Cadastro de Carreta3 - Com pesquisa
                                if (cRetornoWSVeiculoCarreta3.CodigoPesquisa != 0)
                                {
                                    RetornoWSVeiculo cRetornoWSVeiculoPesquisaCarreta3 = PesquisaVeiculo(cConfiguracao, cGerenciamentoRiscoSelect.GrupoDocumentoOrigem, cGerenciamentoRiscoSelect.EmpresaDocumentoOrigem, cGerenciamentoRiscoSelect.IdGerenciadoraRisco, cSequenciaGR, cGerenciamentoRiscoSelect.Carreta3, cRetornoWSVeiculoCarreta3.CodigoPesquisa, cGerenciamentoRiscoSelect.UsuarioCodigoInclusao);
                                    cMensagemAdicional.Add("[PESQUISA VEÍCULO CARRETA3]: " + cRetornoWSVeiculoPesquisaCarreta3.Mensagem);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only logged: cRetorno is not changed and nothing is added to the collected
                    // messages, so the trip send below continues unaware of the exception.
                    string message1 = ex.Message == null ? "" : ex.Message.ToString();
                    string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    string cMensagemRetorno = string.Format("{0}", message1);
                    string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                    LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                }
            }
            #endregion            

            //*** Preencher Dados
            try
            {
                // The shipment authorization is built from the trip record and configuration; a
                // failure here ends the call before anything is sent.
                cAutorizacaoEmbarque = new Virtual.BLL.SolriRa.OpenTech.AutorizacaoEmbarque(conexao).GerarAutorizacaoEmbarque(cConfiguracao, cGerenciamentoRiscoSelect);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            try
            {
                // Any transport exception returns Falha without recording or updating the trip
                // status.
                RetornoWS = TransmitirViagem(cConfiguracao, cAutorizacaoEmbarque);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            // Recorded before processing, so the reply is stored even if the status update in
            // processing fails.
            GravarXMLAutorizacaoEmbarque(cSequenciaGR, cAutorizacaoEmbarque, RetornoWS);

            //*** Processar Retorno do WS
            try
            {
                // The collected driver and vehicle messages are passed along for use only in a
                // rejection.
                return ProcessarRetornoEnviarViagem(RetornoWS, cGerenciamentoRiscoSelect, cMensagemAdicional);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }
        }
        /// <summary>
        /// Turns the trip reply into the result and writes the trip status: ReturnID 0 stores
        /// Autorizado with the trip number from the reply; any other code stores Rejeitado with the
        /// service description and error rows.
        /// </summary>
        public RetornoWSDrateVio ProcessarRetornoEnviarViagem(sgrData pRetornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();
            //Preenche Retorno
            if (pRetornoWS.ReturnID == 0)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                if (!string.IsNullOrEmpty(pRetornoWS.ReturnDescription))
                {
                    cRetorno.Mensagem = "Arquivo enviado com sucesso! " + pRetornoWS.ReturnDescription;
                }
                else
                {
                    cRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                
                // Stays empty when the reply lacks a first table named sgrTB with at least one
                // row; the status is still written as Autorizado, with an empty number.
                string numeroViagem = "";                
                try
                {
                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];

                        if (dt.TableName == "sgrTB" && dt.Rows.Count > 0)
                        {
                            // First cell of the first row, read by position. Example: an sgrTB row
                            // (123456, ...) gives "123456".
                            numeroViagem = dt.Rows[0].ItemArray[0].ToString();
                        }
                    }
                }
                catch { }

                // The collected driver and vehicle messages are dropped on success.
                DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, numeroViagem, 0, Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado, "Autorizado com sucesso.", "", "",false);
            }
            else
            {
                // The rejection text starts from the bare description, without the "Código
                // Retorno" prefix used for the other replies.
                string cDescricao = pRetornoWS.ReturnDescription;
                
                try
                {
                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];
                        if (dt.TableName == "TBerros")
                        {
                            // Error rows are appended as "number - text;" when the first table is
                            // TBerros.
                            cDescricao += "; Lista Erros Adicionais: ";

                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                string cNumeroErro = dr.ItemArray[0].ToString();
                                string cDescricaoErro = dr.ItemArray[1].ToString();
                                cDescricao += string.Format("{0} - {1};", cNumeroErro, cDescricaoErro);
                            }
                        }
                    }
                }
                catch { }
                
                string cMensagemAdicional = "";
                // Messages are joined with no separator. Example: ["[CADASTRO MOTORISTA]: A",
                // "[PESQUISA VEÍCULO CAVALO]: B"] gives "[CADASTRO MOTORISTA]: A[PESQUISA VEÍCULO
                // CAVALO]: B".
                pMensagemAdicional.ForEach(x => cMensagemAdicional += x);

                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                // The returned message carries the extra messages after a line break; the stored
                // status text written next carries only cDescricao.
                cRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + cDescricao + Environment.NewLine + cMensagemAdicional; 
                DrateVio.Virtual.BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado, cDescricao, "", "",false);
            }
            return cRetorno;
        }

        /// <summary>
        /// Sends the shipment authorization in one positional call; key and codes come from the
        /// authorization object. Products and documents are converted to service types first, and
        /// several optional positions are passed as null.
        /// </summary>
        private sgrData TransmitirViagem(Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.OpenTech.AutorizacaoEmbarque pAutorizacaoEmbarque)
        {
            sgrData RetornoWS = null;
            List<sgrProduto> Produtos = TransmitirViagem_PreencherProduto(pAutorizacaoEmbarque);
            List<sgrDocumentoProdutosSeqV2> Documentos = TransmitirViagem_PreencherDocumento(pAutorizacaoEmbarque);

            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                RetornoWS = ws.sgrGerarAEv9(pAutorizacaoEmbarque.ChaveAcesso, pAutorizacaoEmbarque.CdPas, pAutorizacaoEmbarque.CdCliente, 
                    pAutorizacaoEmbarque.CdPaisOrigemCavalo, pAutorizacaoEmbarque.NrPlacaCavalo, 
                    pAutorizacaoEmbarque.CdPaisOrigemCarreta1, pAutorizacaoEmbarque.NrPlacaCarreta1, pAutorizacaoEmbarque.CdPaisOrigemCarreta2, 
                    pAutorizacaoEmbarque.NrplacaCarreta2, pAutorizacaoEmbarque.CdPaisOrigemMot1, pAutorizacaoEmbarque.NrDocMotorista1, 
                    pAutorizacaoEmbarque.CdPaisOrigemMot2, pAutorizacaoEmbarque.NrDocMotorista2, pAutorizacaoEmbarque.NomeMot1, 
                    pAutorizacaoEmbarque.NomeMot2, pAutorizacaoEmbarque.CdVincMot1, pAutorizacaoEmbarque.CdVincMot2, 
                    pAutorizacaoEmbarque.DtPrevIni, pAutorizacaoEmbarque.DtPrevFim, pAutorizacaoEmbarque.RastreadorCavalo, 
                    pAutorizacaoEmbarque.CdEmpRastrCavalo, pAutorizacaoEmbarque.RastreadorCarreta1, pAutorizacaoEmbarque.CdEmpRastrCarreta1, 
                    pAutorizacaoEmbarque.CdCidOrigem, pAutorizacaoEmbarque.CdCidDestino, pAutorizacaoEmbarque.CdRota, 
                    pAutorizacaoEmbarque.VlCarga, pAutorizacaoEmbarque.CdTransp, pAutorizacaoEmbarque.NrFonecel, 
                    pAutorizacaoEmbarque.CdTipooperacao, pAutorizacaoEmbarque.CdEmbarcador, pAutorizacaoEmbarque.NrControleCarga, 
                    pAutorizacaoEmbarque.NrFrota, pAutorizacaoEmbarque.DistanciaTotal, pAutorizacaoEmbarque.PesoCarga, 
                    pAutorizacaoEmbarque.DsControleViag1, pAutorizacaoEmbarque.DsControleViag2, pAutorizacaoEmbarque.DsControleViag3, 
                    pAutorizacaoEmbarque.DsControleViag4, pAutorizacaoEmbarque.DsControleViag5, pAutorizacaoEmbarque.DsControleViag6, 
                    pAutorizacaoEmbarque.DsControleViag7, pAutorizacaoEmbarque.DsControleViag8, pAutorizacaoEmbarque.DsControleViag9, 
                    pAutorizacaoEmbarque.DsControleViag10, Produtos.ToArray(), Documentos.ToArray(), null, null,
                    pAutorizacaoEmbarque.NrDDDCelMot, pAutorizacaoEmbarque.DsNomeRespViag, pAutorizacaoEmbarque.DsFone1RespViag, pAutorizacaoEmbarque.DsFone2RespViag, null, null);
            }
            return RetornoWS;
        }
        /// <summary>
        /// Copies the code and value of each product; the list is created on the first item, so an
        /// empty collection gives null.
        /// </summary>
        private List<sgrProduto> TransmitirViagem_PreencherProduto(DrateVio.Virtual.Types.SolriRa.OpenTech.AutorizacaoEmbarque pAutorizacaoEmbarque)
        {
            List<sgrProduto> list = null;
            foreach (var item in pAutorizacaoEmbarque.produtos)
            {
                if (list == null)
                    list = new List<sgrProduto>();

                sgrProduto produto = new sgrProduto();
                produto.cdprod = item.cdprod;
                produto.valor = item.valor;

                list.Add(produto);
            }
            return list;
        }
        /// <summary>
        /// Converts each document, with its address, parties, seals, control numbers and nested
        /// products and invoices, into the service type, keeping the input order.
        /// </summary>
        private List<sgrDocumentoProdutosSeqV2> TransmitirViagem_PreencherDocumento(DrateVio.Virtual.Types.SolriRa.OpenTech.AutorizacaoEmbarque pAutorizacaoEmbarque)
        {
            // Created on the first document, so an empty collection gives null.
            List<sgrDocumentoProdutosSeqV2> list = null;
            foreach (var item in pAutorizacaoEmbarque.documentos)
            {
                if (list == null)
                    list = new List<sgrDocumentoProdutosSeqV2>();

                sgrDocumentoProdutosSeqV2 documentoNota = new sgrDocumentoProdutosSeqV2();
                documentoNota.nrDoc = item.nrDoc;
                documentoNota.tpDoc = item.tpDoc;
                documentoNota.valorDoc = item.valorDoc;
                documentoNota.tpOperacao = item.tpOperacao;
                documentoNota.dtPrevista = item.dtPrevista;
                documentoNota.dtPrevistaSaida = item.dtPrevistaSaida;
                documentoNota.cdCid = item.cdCid;
                documentoNota.dsRua = item.dsRua;
                documentoNota.nrRua = item.nrRua;
                documentoNota.complementoRua = item.complementoRua;
                documentoNota.dsBairro = item.dsBairro;
                documentoNota.nrCep = item.nrCep;
                documentoNota.nrFone1 = item.nrFone1;
                documentoNota.nrFone2 = item.nrFone2;
                documentoNota.cdEmbarcador = item.cdEmbarcador;
                documentoNota.cdPaisOrigemEmitente = item.cdPaisOrigemEmitente;
                documentoNota.nrCnpjCpfEmitente = item.nrCnpjCpfEmitente;
                documentoNota.cdPaisOrigemDestinatario = item.cdPaisOrigemDestinatario;
                documentoNota.nrCnpjCPFDestinatario = item.nrCnpjCPFDestinatario;
                documentoNota.nrCnpjCpfDestinatarioSequencia = item.nrCnpjCpfDestinatarioSequencia;
                documentoNota.Latitude = item.Latitude;
                documentoNota.Longitude = item.Longitude;
                documentoNota.dsNome = item.dsNome;
                documentoNota.qtVolumes = item.qtVolumes;
                documentoNota.qtPecas = item.qtPecas;
                documentoNota.nrLacreSIF = item.nrLacreSIF;
                documentoNota.nrLacreArmador = item.nrLacreArmador;
                documentoNota.dsNavio = item.dsNavio;
                documentoNota.dsSiglaOrig = item.dsSiglaOrig;
                documentoNota.dsSiglaDest = item.dsSiglaDest;
                documentoNota.flRegiao = item.flRegiao;
                documentoNota.nrControleCliente1 = item.nrControleCliente1;
                documentoNota.nrControleCliente2 = item.nrControleCliente2;
                documentoNota.nrControleCliente3 = item.nrControleCliente3;
                documentoNota.vlCubagem = item.vlCubagem;
                documentoNota.vlPeso = item.vlPeso;
                documentoNota.cdTransp = item.cdTransp;
                documentoNota.nrDDDFone1 = item.nrDDDFone1;
                documentoNota.nrDDDFone2 = item.nrDDDFone2;
                documentoNota.nrControleCliente7 = item.nrControleCliente7;
                documentoNota.nrControleCliente8 = item.nrControleCliente8;
                documentoNota.nrControleCliente9 = item.nrControleCliente9;
                documentoNota.nrControleCliente10 = item.nrControleCliente10;
                documentoNota.flTrocaNota = item.flTrocaNota;
                documentoNota.cdTrocaNota = item.cdTrocaNota;
                documentoNota.cdProgramacaoDestinatario = item.cdProgramacaoDestinatario;
                documentoNota.cdProgramacao = item.cdProgramacao;
                documentoNota.vlInicioDiariaNoPrazo = item.vlInicioDiariaNoPrazo;
                documentoNota.vlInicioDiariaAtrasado = item.vlInicioDiariaAtrasado;
                documentoNota.flReentrega = item.flReentrega;
                // The product and invoice arrays are filled only when the source list is non-null.
                // An empty source list gives an empty array.
                if (item.produtos != null)
                {
                    List<sgrProduto> listProdutos = new List<sgrProduto>();
                    foreach (var itemProduto in item.produtos)
                    {
                        if (listProdutos == null)
                            listProdutos = new List<sgrProduto>();

                        sgrProduto produto = new sgrProduto();
                        produto.cdprod = itemProduto.cdprod;
                        produto.valor = itemProduto.valor;

                        listProdutos.Add(produto);
                    }
                    documentoNota.produtos = listProdutos.ToArray();
                }
                if (item.nfs != null)
                {
                    List<sgrNF> listNotas = new List<sgrNF>();
                    foreach (var itemDadosNotas in item.nfs)
                    {
                        if (listNotas == null)
                            listNotas = new List<sgrNF>();

                        sgrNF dadosNotas = new sgrNF();
                        dadosNotas.dsNF = itemDadosNotas.dsNF;
                        dadosNotas.dsNFOriginal = itemDadosNotas.dsNFOriginal;
                        // Products nested under an invoice are converted the same way as the
                        // document's own products.
                        if (itemDadosNotas.produtos!=null)
                        {
                            List<sgrProduto> listProdutos = new List<sgrProduto>();
                            foreach (var itemProduto in itemDadosNotas.produtos)
                            {
                                if (listProdutos == null)
                                    listProdutos = new List<sgrProduto>();

                                sgrProduto produto = new sgrProduto();
                                produto.cdprod = itemProduto.cdprod;
                                produto.valor = itemProduto.valor;

                                listProdutos.Add(produto);
                            }
                            dadosNotas.produtos = listProdutos.ToArray();
                        }                        
                        listNotas.Add(dadosNotas);
                    }
                    documentoNota.nfs = listNotas.ToArray();
                }
                // Documents are appended in input order; the service receives them in that order.
                list.Add(documentoNota);
            }
            return list;
        }
        /// <summary>
        /// Writes the documents through FileSystemHelper in a year/month/day directory layout under
        /// the integration name, partner "OPENTECH" and the given service name; pComplementoNome is
        /// the file-name part built by the caller.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            using (var obj = new FileSystemHelper())
            {
                obj.DirectoryStyle = Virtual.Util.Enums.DirectoryStyle.YearMonthDay;
                
                obj.ServiceName = Shared.Enums.TipoIntegracao.SolriRa.ToString();
                obj.PartnerName = "OPENTECH";
                obj.PartnerServiceName = pNomeServico;

                obj.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// Upserts one record per trip sequence, operation and complement: an existing row is
        /// overwritten with the new XML and summary and gets DtAlt, otherwise a row is inserted
        /// with DtInc. Repeating an operation for the same trip therefore keeps only the latest
        /// attempt.
        /// </summary>
        private void SaveXmlBD(long pSequenciaGR, Virtual.Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            // Sequence 0 means no trip, so nothing is written; standalone callers use
            // SaveXmlBDGRRETWS instead.
            if (pSequenciaGR == 0) return;

            BLL.GerenciamentoRisco_Xml bllGRxml = new Virtual.BLL.GerenciamentoRisco_Xml();
            Types.GerenciamentoRisco_Xml GRXml = new Virtual.Types.GerenciamentoRisco_Xml();

            // The returned object is treated as a new row when its Sequencia is 0 or less, and the
            // same object is then filled for the insert.
            GRXml = bllGRxml.Select(pSequenciaGR, (int)pOperacao, pComplemento);
            if (GRXml.Sequencia > 0)
            {
                // OuterXml gives the whole document as text; a null document stores null.
                GRXml.XmlEnvio = pXmlEnvio == null ? null : pXmlEnvio.OuterXml;
                GRXml.XmlRetorno = pXmlRetorno == null ? null : pXmlRetorno.OuterXml;
                GRXml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                GRXml.DtAlt = DateTime.Now;
                bllGRxml.Update(GRXml);
            }
            else
            {
                GRXml.Sequencia = pSequenciaGR;
                GRXml.Operacao = (int)pOperacao;
                GRXml.Complemento = pComplemento;
                GRXml.XmlEnvio = pXmlEnvio == null ? null : pXmlEnvio.OuterXml;
                GRXml.XmlRetorno = pXmlRetorno == null ? null : pXmlRetorno.OuterXml;
                GRXml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;
                GRXml.DtInc = DateTime.Now;
                bllGRxml.Insert(GRXml);
            }
        }
        /// <summary>
        /// Inserts a new row on every call, with an id from GeraSequencia and the user code; no
        /// earlier row is updated, so repeated standalone operations accumulate.
        /// </summary>
        private void SaveXmlBDGRRETWS(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, Virtual.Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno, string cMensagemRetornoDetalhada, int pCodigoUsuario)
        {
            BLL.GerenciadoraRisco_Retornows bllGRxml = new Virtual.BLL.GerenciadoraRisco_Retornows(conexao);
            Types.GerenciadoraRisco_Retornows GRXml = new Virtual.Types.GerenciadoraRisco_Retornows();

            GRXml.id = bllGRxml.GeraSequencia();
            GRXml.Grupo = pGrupo;
            GRXml.Empresa = pEmpresa;
            GRXml.idGerenciadoraRisco = pIdGerenciadoraRisco;
            GRXml.Operacao = (int)pOperacao;
            GRXml.XmlEnvio = pXmlEnvio == null ? null : pXmlEnvio.OuterXml;
            GRXml.XmlRetorno = pXmlRetorno == null ? null : pXmlRetorno.OuterXml;
            GRXml.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
            GRXml.Complemento = pComplemento;
            GRXml.CodigoUsuario = pCodigoUsuario;
            GRXml.DtInc = DateTime.Now;
            bllGRxml.Insert(GRXml);
        }

        /// <summary>
        /// Records the trip send under operation GerenciamentoRisco; unlike the other recorders it
        /// also writes the reply document to the file.
        /// </summary>
        private void GravarXMLAutorizacaoEmbarque(long pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.OpenTech.AutorizacaoEmbarque pAutorizacaoEmbarque, sgrData pRetornoWS)
        {
            try
            {
                XmlDocument xmlDocumentEnvio = null;
                XmlDocument xmlDocumentRetorno = null;

                string cMensagemRetornoDetalhada = null;

                if (pAutorizacaoEmbarque != null)
                {
                    try
                    {
                        xmlDocumentEnvio = Serializacao.Serialize(pAutorizacaoEmbarque);
                    }
                    catch { }
                }
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlDocumentRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    // Built outside any inner try; an error reading the error table skips the
                    // writes and is only logged.
                    cMensagemRetornoDetalhada += string.Format("ReturnID: {0}, ReturnDescription: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];

                        if (dt.TableName == "TBerros")
                        {
                            cMensagemRetornoDetalhada += Environment.NewLine + Environment.NewLine + "Lista Erros Adicionais:";
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                string cNumeroErro = dr.ItemArray[0].ToString();
                                string cDescricaoErro = dr.ItemArray[1].ToString();

                                if (!string.IsNullOrEmpty(cMensagemRetornoDetalhada))
                                {
                                    cMensagemRetornoDetalhada += Environment.NewLine;
                                }

                                cMensagemRetornoDetalhada += string.Format("{0} - {1}", cNumeroErro, cDescricaoErro);
                            }
                        }
                    }
                }
                //*** Gravar informacoes em GERENCIAMENTORISCO_XML
                SaveXmlBD(pSequenciaGerenciamentoRisco, Virtual.Types.SolriRa.Enums.Operacao.GerenciamentoRisco, "GerenciamentoRisco", xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada);

                //Gravar informacoes em arquivo XML
                LogProvider.LogAtual.AddMensagem("Gravou xml", Virtual.OpenAccess.TipoMensagemLog.Alerta);
                // The file-name part is the plain sequence number.
                SaveXml("AutorizacaoEmbarque", pSequenciaGerenciamentoRisco.ToString(), xmlDocumentEnvio, xmlDocumentRetorno);
            }
            catch (Exception ex)
            {
                string cMensagemException = ex.Message == null ? "" : ex.Message.ToString();
                string cErrorInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cErrorInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

        }

        #region Tabelas de apoio
        /// <summary>
        /// Logs in with the configured user, password and domain. On ReturnID 0 the returned key is
        /// written into pConfiguracao, where later calls read it, and into the stored configuration
        /// row, and the method returns null; otherwise it returns the service description. Nothing
        /// is caught here, so transport errors reach the caller.
        /// </summary>
        public string Login(Configuracao pConfiguracao)
        {
            #region Login
            sgrData RetornoWS = TransmitirLogin(pConfiguracao);
            if (RetornoWS.ReturnID == 0)
            {
                BLL.GerenciadoraRisco_Configuracao bllGRConfig = new Virtual.BLL.GerenciadoraRisco_Configuracao(conexao);
                // The stored row is loaded by IdConfigGerenciadoraRisco, so the new key is also
                // available to code that reads the configuration from the database.
                Types.GerenciadoraRisco_Configuracao gerenciadoraRiscoConfiguracao = bllGRConfig.Select(pConfiguracao.LoginWS.IdConfigGerenciadoraRisco);
                // Must run before any call that reads ChaveOpenTech from this Configuracao.
                pConfiguracao.LoginWS.ChaveOpenTech = RetornoWS.ReturnKey;
                gerenciadoraRiscoConfiguracao.ChaveAcessoopentech = RetornoWS.ReturnKey;
                bllGRConfig.Update(gerenciadoraRiscoConfiguracao);
            }
            else
            {
                // Callers test the result with IsNullOrEmpty, so a non-empty description is their
                // failure signal.
                return RetornoWS.ReturnDescription;
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Uses the configured URL with a fresh client that is disposed after the call.
        /// </summary>
        private sgrData TransmitirLogin(Configuracao pConfiguracao)
        {
            sgrData RetornoWS;
            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                RetornoWS = ws.sgrLogin(pConfiguracao.LoginWS.Usuario, pConfiguracao.LoginWS.Senha, pConfiguracao.LoginWS.Dominio);
            }

            return RetornoWS;
        }

        /// <summary>
        /// Requests a driver search. When pCodPF is 0 the person code is obtained first by a
        /// consult, and a missing registration or code stops the call with Falha. The return e-mail
        /// list combines the configured address with the user's, and the request is recorded under
        /// the trip or as a standalone row depending on the sequence.
        /// </summary>
        public RetornoWSMotorista PesquisaMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pMotorista, int pCodPF, int pCodigoUsuario)
        { 
            RetornoWSMotorista cRetorno = new RetornoWSMotorista();
            DrateVio.Virtual.Types.SolriRa.OpenTech.PesquisaMotorista cPesquisaMotorista = new DrateVio.Virtual.Types.SolriRa.OpenTech.PesquisaMotorista();
            sgrData RetornoWS = null;

            //Se for > 0 usa key gerada no veiculo, mesmo processo. Senao login eh feito aqui.
            if (pSequenciaGerenciamentoRisco == 0)
            {     
                // A rejected login ends the call with the service's description as the message.
                string loginMessage = Login(pConfiguracao);
                if (!string.IsNullOrEmpty(loginMessage))
                {
                    LogProvider.LogAtual.AddMensagem(loginMessage, Virtual.OpenAccess.TipoMensagemLog.Erro);
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = loginMessage;
                    return cRetorno;
                }
            }
            
            //Se o código da pessoa física não estiver preenchido (ação executada de dentro da viagem), executar consulta
            if (pCodPF == 0)
            {
                // Consult with sequence 0, so it is not recorded; it makes no login of its own and
                // uses the key from the login above or from the caller.
                RetornoWSMotorista cRetornoWSMotorista = ConsultarMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pMotorista,pCodigoUsuario);
                // ReturnID 3 means the person is not registered, so there is nothing to search.
                if (cRetornoWSMotorista.CodigoRetornoGerenciadoraRisco == 3)
                {
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = "Operação não executada! Motorista não está cadastrado no sistema da opentech.";
                    return cRetorno;
                }
                if (cRetornoWSMotorista.CodigoPessoaFisicaGerenciadoraRisco == null)
                {
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = "Operação não executada! Não foi possível obter o código pessoa física gerenciadora de risco.";
                    return cRetorno;
                }

                // Unwrapped only after the null check above.
                pCodPF = (int)cRetornoWSMotorista.CodigoPessoaFisicaGerenciadoraRisco;
            }

            //*** Gerar XML a ser enviado para o OpenTech
            try
            {
                // Computed inside the try, so a failure reading the user, or a null configured
                // address, is reported as Falha.
                string email = BuscarEmailRetornoPesquisa(pConfiguracao.EmailRetornoPesquisa,pCodigoUsuario);
                cPesquisaMotorista = new Virtual.BLL.SolriRa.OpenTech.PesquisaMotorista(conexao).GerarPesquisaMotorista(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista, pCodPF, email);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            //*** Envio para o OpenTech
            try
            {
                // The send uses TipoPesquisaMotorista to choose between the regular and the
                // express search.
                RetornoWS = TransmitirPesquisaMotorista(pConfiguracao, cPesquisaMotorista);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }
            
            //Gravar em XML, se for > 0 eh pelo Veiculo, senao eh por fora.
            GravarXMLPesquisaMotorista(pSequenciaGerenciamentoRisco, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista, cPesquisaMotorista, RetornoWS,pCodigoUsuario);

            //*** Processar Retorno do WS
            try
            {
                // Only the reply code and description are read; no dataset values are used.
                return ProcessarRetornoPesquisaMotorista(RetornoWS);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

        }
        /// <summary>
        /// TipoPesquisaMotorista 1 sends the regular search with the person code only; any other
        /// value sends the express search, which also carries the return e-mail.
        /// </summary>
        public sgrData TransmitirPesquisaMotorista(Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.OpenTech.PesquisaMotorista pPesquisaMotorista) {
            sgrData RetornoWS = null;

            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                if (pConfiguracao.TipoPesquisaMotorista == 1)
                    RetornoWS = ws.sgrEnviaPesquisaPF(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech, pPesquisaMotorista.CdPessoa);
                else
                    RetornoWS = ws.sgrEnviaPesquisaExpressaPF(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech, pPesquisaMotorista.CdPessoa, pPesquisaMotorista.EmailRetorno);
            }
            return RetornoWS;
        }
        /// <summary>
        /// Maps the search reply to Sucesso for ReturnID 0 or Falha otherwise; unlike the consult
        /// and registration replies it reads no codes from the dataset, so EfetuarPesquisa and
        /// CodigoPesquisa are not set.
        /// </summary>
        private RetornoWSMotorista ProcessarRetornoPesquisaMotorista(sgrData pRetornoWS)
        {
            RetornoWSMotorista cRetorno = new RetornoWSMotorista();

            if (pRetornoWS.ReturnID == 0)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                if (!string.IsNullOrEmpty(pRetornoWS.ReturnDescription))
                {
                    cRetorno.Mensagem = "Pesquisa enviada com sucesso! " + pRetornoWS.ReturnDescription;
                }
                else
                {
                    cRetorno.Mensagem = "Pesquisa enviada com sucesso!";
                }
            }
            else
            {
                // Same error-row format as registration rejections, under the prefix "Pesquisa
                // Rejeitada pela gerenciadora de risco: ".
                string cDescricao = string.Format("Código Retorno: {0}, Mensagem: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                try
                {
                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];
                        if (dt.TableName == "TBerros")
                        {
                            cDescricao += "; Lista Erros Adicionais: ";

                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                string cNumeroErro = dr.ItemArray[0].ToString();
                                string cDescricaoErro = dr.ItemArray[1].ToString();
                                cDescricao += string.Format("{0} - {1};", cNumeroErro, cDescricaoErro);
                            }
                        }
                    }
                }
                catch { }

                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = "Pesquisa Rejeitada pela gerenciadora de risco: " + cDescricao;
            }

            return cRetorno;
        }
        /// <summary>
        /// Records a driver search like the other recorders; its summary building has its own try,
        /// so an error there still lets the database and file writes run.
        /// </summary>
        private void GravarXMLPesquisaMotorista(long pSequenciaGerenciamentoRisco, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pComplemento, DrateVio.Virtual.Types.SolriRa.OpenTech.PesquisaMotorista pPesquisaMotorista, sgrData pRetornoWS,int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlDocumentEnvio = null;
                XmlDocument xmlDocumentRetorno = null;

                string cMensagemRetornoDetalhada = null;

                if (pPesquisaMotorista != null)
                {
                    try
                    {
                        xmlDocumentEnvio = Serializacao.Serialize(pPesquisaMotorista);
                    }
                    catch { }
                }
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlDocumentRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    try
                    {
                        cMensagemRetornoDetalhada += string.Format("ReturnID: {0}, ReturnDescription: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                        if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                        {
                            System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];

                            if (dt.TableName == "TBerros")
                            {
                                cMensagemRetornoDetalhada += Environment.NewLine + Environment.NewLine + "Lista Erros Adicionais:";
                                foreach (System.Data.DataRow dr in dt.Rows)
                                {
                                    string cNumeroErro = dr.ItemArray[0].ToString();
                                    string cDescricaoErro = dr.ItemArray[1].ToString();

                                    if (!string.IsNullOrEmpty(cMensagemRetornoDetalhada))
                                    {
                                        cMensagemRetornoDetalhada += Environment.NewLine;
                                    }

                                    cMensagemRetornoDetalhada += string.Format("{0} - {1}", cNumeroErro, cDescricaoErro);
                                }
                            }
                        }
                    }
                    catch { }

                }
                //Gravar informacoes em GERENCIAMENTORISCO_XML
                string complementoNome;
                // Inside a trip the row is keyed by sequence, operation and driver value;
                // otherwise a new standalone row is inserted.
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    complementoNome = pSequenciaGerenciamentoRisco + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Virtual.Types.SolriRa.Enums.Operacao.PesquisaMotorista, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    complementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Virtual.Types.SolriRa.Enums.Operacao.PesquisaMotorista, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada,pCodigoUsuario);
                }

                //Gravar informacoes em arquivo XML
                LogProvider.LogAtual.AddMensagem("Gravou xml", Virtual.OpenAccess.TipoMensagemLog.Alerta);
                // Files go under the service name "PesquisaMotorista".
                SaveXml("PesquisaMotorista", complementoNome, xmlDocumentEnvio, null);
            }
            catch (Exception ex)
            {
                string cMensagemException = ex.Message == null ? "" : ex.Message.ToString();
                string cErrorInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cErrorInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

        }
        /// <summary>
        /// Builds a ";"-separated address list: the trimmed configured address followed by the
        /// user's search-return address when the user has one.
        /// </summary>
        private string BuscarEmailRetornoPesquisa(string pEmail,int pCodigoUsuario)
        {
            // Trim throws on a null configured address; the callers catch that as a failure of the
            // request-building step.
            string emailRetorno = pEmail.Trim();

            //Busca o Email do usuario e adiciona a lista de emails
            BLL.Usuario bllUsuario = new Virtual.BLL.Usuario(conexao);
            // The user is loaded by pCodigoUsuario; a user without a search-return address leaves
            // the configured list unchanged.
            Types.Usuario usuario = bllUsuario.Select(pCodigoUsuario);

            if (!string.IsNullOrEmpty(usuario.EmailRetornoPesquisaGerenciadoraRisco))
            {
                if (!string.IsNullOrEmpty(emailRetorno))
                {
                    if (emailRetorno.Substring(emailRetorno.Length - 1, 1) != ";")
                        emailRetorno += ";";

                    emailRetorno += usuario.EmailRetornoPesquisaGerenciadoraRisco;
                }
                else
                {
                    emailRetorno = usuario.EmailRetornoPesquisaGerenciadoraRisco;
                }
            }
            
            return emailRetorno;
        }
        /// <summary>
        /// Vehicle counterpart of PesquisaMotorista: obtains the vehicle code by a consult when
        /// pCodVeic is 0, builds the request with the combined return e-mail, sends it, records it
        /// and maps the reply.
        /// </summary>
        public RetornoWSVeiculo PesquisaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodVeic,int pCodigoUsuario)
        {
            RetornoWSVeiculo cRetorno = new RetornoWSVeiculo();
            DrateVio.Virtual.Types.SolriRa.OpenTech.PesquisaVeiculo cPesquisaVeiculo = new DrateVio.Virtual.Types.SolriRa.OpenTech.PesquisaVeiculo();
            sgrData RetornoWS = null;

            //Se for > 0 usa key gerada no veiculo, mesmo processo. Senao login eh feito aqui.
            if (pSequenciaGerenciamentoRisco == 0)
            {
                // A standalone call logs in here; inside a trip the caller's key is reused.
                string loginMessage = Login(pConfiguracao);
                if (!string.IsNullOrEmpty(loginMessage))
                {
                    LogProvider.LogAtual.AddMensagem(loginMessage, Virtual.OpenAccess.TipoMensagemLog.Erro);
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = loginMessage;
                    return cRetorno;
                }
            }

            //Se o código do veículo não estiver preenchido (ação executada de dentro da viagem), executar a consulta do veiculo e atualizar o codVeic
            if (pCodVeic == 0)
            {
                // Consult with sequence 0, so it is neither recorded nor preceded by a login of
                // its own.
                RetornoWSVeiculo cRetornoWSVeiculo = ConsultarVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pVeiculo,pCodigoUsuario);
                // ReturnID 3 means the vehicle is not registered, so no search is sent.
                if (cRetornoWSVeiculo.CodigoRetornoGerenciadoraRisco == 3)
                {
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = "Operação não executada! Veículo não está cadastrado no sistema da opentech.";
                    return cRetorno;
                }
                if (cRetornoWSVeiculo.CodigoVeiculoGerenciadoraRisco == null)
                {
                    cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = "Operação não executada! Não foi possível obter o código veículo gerenciadora de risco.";
                    return cRetorno;
                }

                // Unwrapped only after the null check above.
                pCodVeic = (int)cRetornoWSVeiculo.CodigoVeiculoGerenciadoraRisco;
            }

            //*** Gerar XML a ser enviado para o OpenTech
            try
            {
                // Inside the try, so a null configured address or a user lookup failure becomes
                // Falha.
                string email = BuscarEmailRetornoPesquisa(pConfiguracao.EmailRetornoPesquisa,pCodigoUsuario);
                cPesquisaVeiculo = new Virtual.BLL.SolriRa.OpenTech.PesquisaVeiculo(conexao).GerarPesquisaVeiculo(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo, pCodVeic, email);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            //*** Envio para o OpenTech
            try
            {
                RetornoWS = TransmitirPesquisaVeiculo(pConfiguracao, cPesquisaVeiculo);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }

            //Gravar em XML, se for > 0 eh pelo Veiculo, senao eh por fora.
            GravarXMLPesquisaVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pSequenciaGerenciamentoRisco, pVeiculo, cPesquisaVeiculo, RetornoWS,pCodigoUsuario);            

            //*** Processar Retorno do WS
            try
            {
                return ProcessarRetornoPesquisaVeiculo(RetornoWS);
            }
            catch (Exception ex)
            {
                string message1 = ex.Message == null ? "" : ex.Message.ToString();
                string message2 = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string message3 = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", message1);
                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message1, message2, message3);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMensagemRetorno;
                return cRetorno;
            }
        }
        /// <summary>
        /// Both search variants send the return e-mail; TipoPesquisaVeiculo 1 selects the regular
        /// search and any other value the express one.
        /// </summary>
        public sgrData TransmitirPesquisaVeiculo(Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.OpenTech.PesquisaVeiculo pPesquisaVeiculo) {
            sgrData RetornoWS = null;

            using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
            {
                ws.Url = pConfiguracao.LoginWS.URL;
                if (pConfiguracao.TipoPesquisaVeiculo == 1)
                    RetornoWS = ws.sgrEnviaPesquisaVeicV2(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech, pPesquisaVeiculo.CdVeic, pPesquisaVeiculo.EmailRetorno);
                else
                    RetornoWS = ws.sgrEnviaPesquisaExpressaVeic(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech, pPesquisaVeiculo.CdVeic, pPesquisaVeiculo.EmailRetorno);
            }
            return RetornoWS;
        }
        /// <summary>
        /// Maps the reply to Sucesso or Falha only; no dataset values are read.
        /// </summary>
        private RetornoWSVeiculo ProcessarRetornoPesquisaVeiculo(sgrData pRetornoWS)
        {
            RetornoWSVeiculo cRetorno = new RetornoWSVeiculo();

            if (pRetornoWS.ReturnID == 0)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                if (!string.IsNullOrEmpty(pRetornoWS.ReturnDescription))
                {
                    cRetorno.Mensagem = "Pesquisa enviada com sucesso! " + pRetornoWS.ReturnDescription;
                }
                else
                {
                    cRetorno.Mensagem = "Pesquisa enviada com sucesso!";
                }
            }
            else
            {
                // Rejection text in the same "Código Retorno" format, followed by the TBerros
                // rows.
                string cDescricao = string.Format("Código Retorno: {0}, Mensagem: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                try
                {
                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];
                        if (dt.TableName == "TBerros")
                        {
                            cDescricao += "; Lista Erros Adicionais: ";

                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                string cNumeroErro = dr.ItemArray[0].ToString();
                                string cDescricaoErro = dr.ItemArray[1].ToString();
                                cDescricao += string.Format("{0} - {1};", cNumeroErro, cDescricaoErro);
                            }
                        }
                    }
                }
                catch { }

                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = "Pesquisa Rejeitada pela gerenciadora de risco: " + cDescricao;
            }
            return cRetorno;
        }
        /// <summary>
        /// Records a vehicle search; its parameters run group, company, risk manager, sequence,
        /// while GravarXMLPesquisaMotorista takes the sequence first. The summary building has no
        /// try of its own, so an error there skips the writes and is only logged.
        /// </summary>
        private void GravarXMLPesquisaVeiculo(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pComplemento, DrateVio.Virtual.Types.SolriRa.OpenTech.PesquisaVeiculo pPesquisaVeiculo, sgrData pRetornoWS,int pCodigoUsuario)
        {
            try
            {
                XmlDocument xmlDocumentEnvio = null;
                XmlDocument xmlDocumentRetorno = null;

                string cMensagemRetornoDetalhada = null;

                if (pPesquisaVeiculo != null)
                {
                    try
                    {
                        xmlDocumentEnvio = Serializacao.Serialize(pPesquisaVeiculo);
                    }
                    catch { }
                }
                if (pRetornoWS != null)
                {
                    try
                    {
                        xmlDocumentRetorno = Serializacao.Serialize(pRetornoWS);
                    }
                    catch { }

                    cMensagemRetornoDetalhada += string.Format("ReturnID: {0}, ReturnDescription: {1}", pRetornoWS.ReturnID, pRetornoWS.ReturnDescription);

                    if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
                    {
                        System.Data.DataTable dt = (System.Data.DataTable)pRetornoWS.ReturnDataset.Tables[0];

                        if (dt.TableName == "TBerros")
                        {
                            cMensagemRetornoDetalhada += Environment.NewLine + Environment.NewLine + "Lista Erros Adicionais:";
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                string cNumeroErro = dr.ItemArray[0].ToString();
                                string cDescricaoErro = dr.ItemArray[1].ToString();

                                if (!string.IsNullOrEmpty(cMensagemRetornoDetalhada))
                                {
                                    cMensagemRetornoDetalhada += Environment.NewLine;
                                }

                                cMensagemRetornoDetalhada += string.Format("{0} - {1}", cNumeroErro, cDescricaoErro);
                            }
                        }
                    }
                }
                //Gravar informacoes em GERENCIAMENTORISCO_XML
                string complementoNome;
                if (pSequenciaGerenciamentoRisco != 0)
                {
                    complementoNome = pSequenciaGerenciamentoRisco + "_" + pComplemento;
                    SaveXmlBD(pSequenciaGerenciamentoRisco, Virtual.Types.SolriRa.Enums.Operacao.PesquisaVeiculo, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada);
                }
                else
                {
                    // Example: group 1, company 2, risk manager 3 and vehicle "ABC1234" at
                    // 10:00:00 give "1_2_3_ABC1234_100000".
                    complementoNome = pGrupo.ToString() + "_" + pEmpresa.ToString() + "_" + pIdGerenciadoraRisco.ToString() + "_" + pComplemento + "_" + DateTime.Now.ToString("HHmmss");
                    SaveXmlBDGRRETWS(pGrupo, pEmpresa, pIdGerenciadoraRisco, Virtual.Types.SolriRa.Enums.Operacao.PesquisaVeiculo, pComplemento, xmlDocumentEnvio, xmlDocumentRetorno, cMensagemRetornoDetalhada,pCodigoUsuario);
                }

                //Gravar informacoes em arquivo XML
                LogProvider.LogAtual.AddMensagem("Gravou xml", Virtual.OpenAccess.TipoMensagemLog.Alerta);
                // Files go under the service name "PesquisaVeiculo".
                SaveXml("PesquisaVeiculo", complementoNome, xmlDocumentEnvio, null);
            }
            catch (Exception ex)
            {
                string cMensagemException = ex.Message == null ? "" : ex.Message.ToString();
                string cErrorInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetornoDetalhada = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", cMensagemException, cErrorInner, cStackTrace);

                LogProvider.LogAtual.AddMensagem(cMensagemRetornoDetalhada, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

        }        
        /// <summary>
        /// Downloads the country list and upserts it for pIdGerenciadora. No login is made here, so
        /// pConfiguracao must already hold a valid key. Any exception, from the call or from
        /// saving, returns Falha with ex.Message; on success SituacaoEnvio is left as the new
        /// result object set it.
        /// </summary>
        public RetornoWSDrateVio ImportarPaises(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    // Timeout is in milliseconds: 600000 allows each list call up to ten minutes
                    // before it fails.
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaPais(pConfiguracao.LoginWS.ChaveOpenTech);
                    // Saving runs inside the using block, so the client is disposed only after all
                    // rows are written.
                    SalvaDadosPaises(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for vehicle models; rows are matched by brand and model code together.
        /// </summary>
        public RetornoWSDrateVio ImportarModelos(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaModelosGeral(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosModelos(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for vehicle types, keyed by CDTPVEIC.
        /// </summary>
        public RetornoWSDrateVio ImportarTiposVeiculos(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaTiposVeiculos(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosTiposVeiculos(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for colours, keyed by CDCOR.
        /// </summary>
        public RetornoWSDrateVio ImportarCores(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaCores(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosCores(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for body types, keyed by CDTIPOCAR.
        /// </summary>
        public RetornoWSDrateVio ImportarTipoCarroceria(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaTiposCarroceria(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosTiposCarroceria(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for cities, keyed by CDCID; this list also carries IBGE code, state,
        /// country and area code.
        /// </summary>
        public RetornoWSDrateVio ImportarCidades(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaCidades(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosCidades(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Tracking companies, routes and products are listed per account, so these calls also pass
        /// the PAS and client codes with the key.
        /// </summary>
        public RetornoWSDrateVio ImportarEmpresasRastreamento(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaEmpresasRastreamento(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech);
                    SalvaDadosEmpresasRastreamento(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for states, keyed by the integer CDUF.
        /// </summary>
        public RetornoWSDrateVio ImportarUF(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaUF(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosUF(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Routes are listed per account with the PAS and client codes.
        /// </summary>
        public RetornoWSDrateVio ImportarRotas(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaRotas(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech);
                    SalvaDadosRotas(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Products are listed per account with the PAS and client codes.
        /// </summary>
        public RetornoWSDrateVio ImportarProdutos(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaProdutos(pConfiguracao.LoginWS.ChaveOpenTech, pConfiguracao.LoginWS.CodigoPasOpentech, pConfiguracao.LoginWS.CodigoClienteOpentech);
                    SalvaDadosProdutos(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for RG issuing bodies, keyed by CDORGAEMISRG.
        /// </summary>
        public RetornoWSDrateVio ImportarOrgaoEmissorRG(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaOrgaoEmissorRG(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosOrgaoEmissorRG(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for vehicle brands, keyed by CDMARCAVEIC.
        /// </summary>
        public RetornoWSDrateVio ImportarMarcas(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaMarcas(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosMarcas(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for marital statuses, keyed by CDESTCIVIL.
        /// </summary>
        public RetornoWSDrateVio ImportarEstadoCivil(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaEstadoCivil(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosEstadoCivil(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for residence situation types, keyed by CDSITRESIDENCIA.
        /// </summary>
        public RetornoWSDrateVio ImportarTipoSituacaoResidencia(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaTiposSituacaoResidencia(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosTipoSituacaoResidencia(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }
        /// <summary>
        /// Same pattern for relationship types, keyed by CDTIPORELAC.
        /// </summary>
        public RetornoWSDrateVio ImportarTipoRelacionamento(Configuracao pConfiguracao, int pIdGerenciadora)
        {
            RetornoWSDrateVio cRetorno = new RetornoWSDrateVio();

            try
            {
                sgrData RetornoWS = null;

                using (sgrOpentech ws = new DrateVio.Virtual.Services.WS.SolriRa.OpenTech.sgrOpentech())
                {
                    ws.Url = pConfiguracao.LoginWS.URL;
                    ws.Timeout = 600000;
                    RetornoWS = ws.sgrListaTipoRelacionamento(pConfiguracao.LoginWS.ChaveOpenTech);
                    SalvaDadosTipoRelacionamento(RetornoWS, pIdGerenciadora);
                }
            }
            catch (Exception ex)
            {
                cRetorno.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = ex.Message;
            }
            return cRetorno;
        }

        /// <summary>
        /// Upserts each row of the first table: the existing record is looked up by country code
        /// and risk manager; an id of 0 or less is treated as new and gets a generated id and
        /// DtInc, otherwise DtAlt is set and the row updated. Empty cells are stored as null.
        /// </summary>
        private void SalvaDadosPaises(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                // Rows are saved one at a time with no transaction here, so an exception mid-list
                // leaves the earlier rows saved and reports Falha.
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    // DBNull.Value is not null, so this check passes for empty cells; a missing
                    // CDPAIS column throws ArgumentException, which ImportarPaises returns as
                    // Falha.
                    if (dr["CDPAIS"] != null)
                    {
                        Types.GerenciadoraRisco_Pais paises = new Virtual.BLL.GerenciadoraRisco_Pais(conexao).SelectByPkGerenciadora(dr["CDPAIS"].ToString(), pIdGerenciadora);
                        // DBNull.ToString() is the empty string, so an empty cell becomes null
                        // here.
                        paises.Descricao = string.IsNullOrEmpty(dr["DSPAIS"].ToString()) == true ? null : dr["DSPAIS"].ToString();
                        paises.CodigoPaisGerenciadora = string.IsNullOrEmpty(dr["CDPAIS"].ToString()) == true ? null : dr["CDPAIS"].ToString();
                        paises.idGerenciadoraRisco = pIdGerenciadora;
                        paises.SiglaPaisGerenciadora = string.IsNullOrEmpty(dr["DSSIGLA"].ToString()) == true ? null : dr["DSSIGLA"].ToString();
                        if (paises.id <= 0)
                        {
                            paises.id = new Virtual.BLL.GerenciadoraRisco_Pais(conexao).GeraSequencia();
                            paises.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Pais(conexao).Insert(paises);

                        }
                        else
                        {
                            paises.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Pais(conexao).Update(paises);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by brand and model code; the same model code under different brands gives separate
        /// records.
        /// </summary>
        private void SalvaDadosModelos(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDMODVEIC"] != null)
                    {
                        // Both key columns are passed as text; an empty brand cell is looked up as
                        // an empty string.
                        Types.GerenciadoraRisco_ModeloVeiculo modelos = new Virtual.BLL.GerenciadoraRisco_ModeloVeiculo(conexao).SelectByPkGerenciadora( dr["CDMARCAVEIC"].ToString(), dr["CDMODVEIC"].ToString(), pIdGerenciadora);
                        modelos.CodigoMarcaGerenciadora = string.IsNullOrEmpty(dr["CDMARCAVEIC"].ToString()) == true ? null : dr["CDMARCAVEIC"].ToString();
                        modelos.CodigoModeloGerenciadora = string.IsNullOrEmpty(dr["CDMODVEIC"].ToString()) == true ? null : dr["CDMODVEIC"].ToString();
                        modelos.Descricao = string.IsNullOrEmpty(dr["DSMODVEIC"].ToString()) == true ? null : dr["DSMODVEIC"].ToString();
                        modelos.idGerenciadoraRisco = pIdGerenciadora;
                        if (modelos.id <= 0)
                        {
                            modelos.id = new Virtual.BLL.GerenciadoraRisco_ModeloVeiculo(conexao).GeraSequencia();
                            modelos.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_ModeloVeiculo(conexao).Insert(modelos);
                        }
                        else
                        {
                            modelos.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_ModeloVeiculo(conexao).Update(modelos);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by vehicle type code; description and code are refreshed on every import.
        /// </summary>
        private void SalvaDadosTiposVeiculos(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDTPVEIC"] != null)
                    {
                        Types.GerenciadoraRisco_TipoVeiculo tipoVeiculos = new Virtual.BLL.GerenciadoraRisco_TipoVeiculo(conexao).SelectByPkGerenciadora(dr["CDTPVEIC"].ToString(), pIdGerenciadora);
                        tipoVeiculos.CodigoTipoVeiculoGerenciadora = string.IsNullOrEmpty(dr["CDTPVEIC"].ToString()) == true ? null : dr["CDTPVEIC"].ToString();
                        tipoVeiculos.Descricao = string.IsNullOrEmpty(dr["DSTPVEIC"].ToString()) == true ? null : dr["DSTPVEIC"].ToString();
                        tipoVeiculos.idGerenciadoraRisco = pIdGerenciadora;
                        if (tipoVeiculos.id <= 0)
                        {
                            tipoVeiculos.id = new Virtual.BLL.GerenciadoraRisco_TipoVeiculo(conexao).GeraSequencia();
                            tipoVeiculos.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_TipoVeiculo(conexao).Insert(tipoVeiculos);
                        }
                        else
                        {
                            tipoVeiculos.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_TipoVeiculo(conexao).Update(tipoVeiculos);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Keyed by colour code; existing records get DtAlt, new ones DtInc.
        /// </summary>
        private void SalvaDadosCores(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDCOR"] != null)
                    {
                        Types.GerenciadoraRisco_Cor cor = new Virtual.BLL.GerenciadoraRisco_Cor(conexao).SelectByPkGerenciadora( dr["CDCOR"].ToString(), pIdGerenciadora);
                        cor.CodigoCorGerenciadora = string.IsNullOrEmpty(dr["CDCOR"].ToString()) == true ? null : dr["CDCOR"].ToString();
                        cor.Descricao = string.IsNullOrEmpty(dr["DSCOR"].ToString()) == true ? null : dr["DSCOR"].ToString();
                        cor.idGerenciadoraRisco = pIdGerenciadora;
                        if (cor.id <= 0)
                        {
                            cor.id = new Virtual.BLL.GerenciadoraRisco_Cor(conexao).GeraSequencia();
                            cor.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Cor(conexao).Insert(cor);
                        }
                        else
                        {
                            cor.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Cor(conexao).Update(cor);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by body type code, with the same insert-or-update rule.
        /// </summary>
        private void SalvaDadosTiposCarroceria(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDTIPOCAR"] != null)
                    {
                        Types.GerenciadoraRisco_Carroceria carroceria = new Virtual.BLL.GerenciadoraRisco_Carroceria(conexao).SelectByPkGerenciadora( dr["CDTIPOCAR"].ToString(), pIdGerenciadora);
                        carroceria.CodigoTipocarGerenciadora = string.IsNullOrEmpty(dr["CDTIPOCAR"].ToString()) == true ? null : dr["CDTIPOCAR"].ToString();
                        carroceria.Descricao = string.IsNullOrEmpty(dr["DSTIPOCAR"].ToString()) == true ? null : dr["DSTIPOCAR"].ToString();
                        carroceria.idGerenciadoraRisco = pIdGerenciadora;
                        if (carroceria.id <= 0)
                        {
                            carroceria.id = new Virtual.BLL.GerenciadoraRisco_Carroceria(conexao).GeraSequencia();
                            carroceria.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Carroceria(conexao).Insert(carroceria);
                        }
                        else
                        {
                            carroceria.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Carroceria(conexao).Update(carroceria);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by city code. Unlike most tables here, city rows get no DtInc or DtAlt.
        /// </summary>
        private void SalvaDadosCidades(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDCID"] != null)
                    {
                        Types.GerenciadoraRisco_Cidade cidades = new Virtual.BLL.GerenciadoraRisco_Cidade(conexao).SelectByPkGerenciadora( dr["CDCID"].ToString(), pIdGerenciadora);
                        // CDIBGE is unboxed to int? when non-empty, so the cell must hold a boxed
                        // Int32; another numeric type throws and ends the whole import at this
                        // row.
                        cidades.CodigoIBGE = string.IsNullOrEmpty(dr["CDIBGE"].ToString()) == true ? null : (int?)dr["CDIBGE"];
                        cidades.Descricao = string.IsNullOrEmpty(dr["DSCIDADE"].ToString()) == true ? null : dr["DSCIDADE"].ToString();
                        cidades.CodigoCidade = string.IsNullOrEmpty(dr["CDCID"].ToString()) == true ? null : dr["CDCID"].ToString();
                        cidades.Pais = string.IsNullOrEmpty(dr["DSPAIS"].ToString()) == true ? null : dr["DSPAIS"].ToString();
                        cidades.Uf = string.IsNullOrEmpty(dr["DSUF"].ToString()) == true ? null : dr["DSUF"].ToString();
                        cidades.idGerenciadoraRisco = pIdGerenciadora;
                        cidades.nrDDD = string.IsNullOrEmpty(dr["NRDDD"].ToString()) == true ? null : dr["NRDDD"].ToString();
                        if (cidades.id <= 0)
                        {
                            cidades.id = new Virtual.BLL.GerenciadoraRisco_Cidade(conexao).GeraSequencia();
                            new Virtual.BLL.GerenciadoraRisco_Cidade(conexao).Insert(cidades);
                        }
                        else
                        {
                            new Virtual.BLL.GerenciadoraRisco_Cidade(conexao).Update(cidades);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by tracking company code; the name column DSNOME becomes the description.
        /// </summary>
        private void SalvaDadosEmpresasRastreamento(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDEMPRASTREA"] != null)
                    {
                        Types.GerenciadoraRisco_EmpresaRastreamento rastreamento = new Virtual.BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).SelectByPkGerenciadora( dr["CDEMPRASTREA"].ToString(), pIdGerenciadora);
                        rastreamento.CodigoEmpresarastGerenciadora = string.IsNullOrEmpty(dr["CDEMPRASTREA"].ToString()) == true ? null : dr["CDEMPRASTREA"].ToString();
                        rastreamento.Descricao = string.IsNullOrEmpty(dr["DSNOME"].ToString()) == true ? null : dr["DSNOME"].ToString();
                        rastreamento.idGerenciadoraRisco = pIdGerenciadora;
                        if (rastreamento.id <= 0)
                        {
                            rastreamento.id = new Virtual.BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).GeraSequencia();
                            rastreamento.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).Insert(rastreamento);
                        }
                        else
                        {
                            rastreamento.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_EmpresaRastreamento(conexao).Update(rastreamento);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by the integer CDUF; the (int) cast throws for DBNull or a non-Int32 value, ending
        /// the import. No dates are set on these rows.
        /// </summary>
        private void SalvaDadosUF(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDUF"] != null)
                    {
                        Types.GerenciadoraRisco_Estado estados = new Virtual.BLL.GerenciadoraRisco_Estado(conexao).SelectByPkGerenciadora( (int)dr["CDUF"], pIdGerenciadora);
                        estados.CodigoEstado = (int)dr["CDUF"];
                        estados.SiglaUf = string.IsNullOrEmpty(dr["DSSIGLAUF"].ToString()) == true ? null : dr["DSSIGLAUF"].ToString();
                        estados.idGerenciadoraRisco = pIdGerenciadora;
                        if (estados.id <= 0)
                        {
                            estados.id = new Virtual.BLL.GerenciadoraRisco_Estado(conexao).GeraSequencia();
                            new Virtual.BLL.GerenciadoraRisco_Estado(conexao).Insert(estados);
                        }
                        else
                        {
                            new Virtual.BLL.GerenciadoraRisco_Estado(conexao).Update(estados);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by route code, with the same insert-or-update rule.
        /// </summary>
        private void SalvaDadosRotas(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDROTA"] != null)
                    {
                        Types.GerenciadoraRisco_Rota rota = new Virtual.BLL.GerenciadoraRisco_Rota(conexao).SelectByPkGerenciadora( dr["CDROTA"].ToString(), pIdGerenciadora);
                        rota.CodigoRotaGerenciadora = string.IsNullOrEmpty(dr["CDROTA"].ToString()) == true ? null : dr["CDROTA"].ToString();
                        rota.Descricao = string.IsNullOrEmpty(dr["DSROTA"].ToString()) == true ? null : dr["DSROTA"].ToString();
                        rota.idGerenciadoraRisco = pIdGerenciadora;
                        if (rota.id <= 0)
                        {
                            rota.id = new Virtual.BLL.GerenciadoraRisco_Rota(conexao).GeraSequencia();
                            rota.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Rota(conexao).Insert(rota);
                        }
                        else
                        {
                            rota.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Rota(conexao).Update(rota);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by product code, with the same insert-or-update rule.
        /// </summary>
        private void SalvaDadosProdutos(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDPROD"] != null)
                    {
                        Types.GerenciadoraRisco_Produto produto = new Virtual.BLL.GerenciadoraRisco_Produto(conexao).SelectByPkGerenciadora( dr["CDPROD"].ToString(), pIdGerenciadora);
                        produto.CodigoProdutoGerenciadora = string.IsNullOrEmpty(dr["CDPROD"].ToString()) == true ? null : dr["CDPROD"].ToString();
                        produto.Descricao = string.IsNullOrEmpty(dr["DSPRODUTO"].ToString()) == true ? null : dr["DSPRODUTO"].ToString();
                        produto.idGerenciadoraRisco = pIdGerenciadora;
                        if (produto.id <= 0)
                        {
                            produto.id = new Virtual.BLL.GerenciadoraRisco_Produto(conexao).GeraSequencia();
                            produto.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Produto(conexao).Insert(produto);
                        }
                        else
                        {
                            produto.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Produto(conexao).Update(produto);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by issuing body code, with the same insert-or-update rule.
        /// </summary>
        private void SalvaDadosOrgaoEmissorRG(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDORGAEMISRG"] != null)
                    {
                        Types.GerenciadoraRisco_OrgaoEmissorRG orgao = new Virtual.BLL.GerenciadoraRisco_OrgaoEmissorRG(conexao).SelectByPkGerenciadora( dr["CDORGAEMISRG"].ToString(), pIdGerenciadora);
                        orgao.CodigoOrgaoGerenciadora = string.IsNullOrEmpty(dr["CDORGAEMISRG"].ToString()) == true ? null : dr["CDORGAEMISRG"].ToString();
                        orgao.Descricao = string.IsNullOrEmpty(dr["DSORGAOEMISRG"].ToString()) == true ? null : dr["DSORGAOEMISRG"].ToString();
                        orgao.idGerenciadoraRisco = pIdGerenciadora;
                        if (orgao.id <= 0)
                        {
                            orgao.id = new Virtual.BLL.GerenciadoraRisco_OrgaoEmissorRG(conexao).GeraSequencia();
                            orgao.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_OrgaoEmissorRG(conexao).Insert(orgao);
                        }
                        else
                        {
                            orgao.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_OrgaoEmissorRG(conexao).Update(orgao);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by brand code; each brand is also given a fixed type value before saving.
        /// </summary>
        private void SalvaDadosMarcas(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDMARCAVEIC"] != null)
                    {
                        Types.GerenciadoraRisco_MarcaVeiculo marca = new Virtual.BLL.GerenciadoraRisco_MarcaVeiculo(conexao).SelectByPkGerenciadora( dr["CDMARCAVEIC"].ToString(), pIdGerenciadora);
                        marca.CodigoMarcaGerenciadora = string.IsNullOrEmpty(dr["CDMARCAVEIC"].ToString()) == true ? null : dr["CDMARCAVEIC"].ToString();
                        marca.Descricao = string.IsNullOrEmpty(dr["DSMARCAVEIC"].ToString()) == true ? null : dr["DSMARCAVEIC"].ToString();
                        marca.idGerenciadoraRisco = pIdGerenciadora;
                        // Every brand from this list is stored with TipoMarcaVeiculo 3,
                        // overwriting any other value on an existing record.
                        marca.TipoMarcaVeiculo = 3;
                        if (marca.id <= 0)
                        {
                            marca.id = new Virtual.BLL.GerenciadoraRisco_MarcaVeiculo(conexao).GeraSequencia();
                            marca.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_MarcaVeiculo(conexao).Insert(marca);
                        }
                        else
                        {
                            marca.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_MarcaVeiculo(conexao).Update(marca);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by marital status code, with the same insert-or-update rule.
        /// </summary>
        private void SalvaDadosEstadoCivil(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDESTCIVIL"] != null)
                    {
                        Types.GerenciadoraRisco_EstadoCivil estadoCivil = new Virtual.BLL.GerenciadoraRisco_EstadoCivil(conexao).SelectByPkGerenciadora( dr["CDESTCIVIL"].ToString(), pIdGerenciadora);
                        estadoCivil.CodigoEstadoCivil = string.IsNullOrEmpty(dr["CDESTCIVIL"].ToString()) == true ? null : dr["CDESTCIVIL"].ToString();
                        estadoCivil.Descricao = string.IsNullOrEmpty(dr["DSESTCIVIL"].ToString()) == true ? null : dr["DSESTCIVIL"].ToString();
                        estadoCivil.idGerenciadoraRisco = pIdGerenciadora;
                        if (estadoCivil.id <= 0)
                        {
                            estadoCivil.id = new Virtual.BLL.GerenciadoraRisco_EstadoCivil(conexao).GeraSequencia();
                            estadoCivil.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_EstadoCivil(conexao).Insert(estadoCivil);
                        }
                        else
                        {
                            estadoCivil.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_EstadoCivil(conexao).Update(estadoCivil);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by residence situation code, with the same insert-or-update rule.
        /// </summary>
        private void SalvaDadosTipoSituacaoResidencia(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDSITRESIDENCIA"] != null)
                    {
                        Types.GerenciadoraRisco_TipoSituacaoresidencia tipoSituacaoResidencia = new Virtual.BLL.GerenciadoraRisco_TipoSituacaoresidencia(conexao).SelectByPkGerenciadora( dr["CDSITRESIDENCIA"].ToString(), pIdGerenciadora);
                        tipoSituacaoResidencia.CodigoTipoSituacaoresidencia = string.IsNullOrEmpty(dr["CDSITRESIDENCIA"].ToString()) == true ? null : dr["CDSITRESIDENCIA"].ToString();
                        tipoSituacaoResidencia.Descricao = string.IsNullOrEmpty(dr["DSSITRESIDENCIA"].ToString()) == true ? null : dr["DSSITRESIDENCIA"].ToString();
                        tipoSituacaoResidencia.idGerenciadoraRisco = pIdGerenciadora;
                        if (tipoSituacaoResidencia.id <= 0)
                        {
                            tipoSituacaoResidencia.id = new Virtual.BLL.GerenciadoraRisco_TipoSituacaoresidencia(conexao).GeraSequencia();
                            tipoSituacaoResidencia.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_TipoSituacaoresidencia(conexao).Insert(tipoSituacaoResidencia);
                        }
                        else
                        {
                            tipoSituacaoResidencia.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_TipoSituacaoresidencia(conexao).Update(tipoSituacaoResidencia);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keyed by relationship type code, with the same insert-or-update rule.
        /// </summary>
        private void SalvaDadosTipoRelacionamento(sgrData pRetornoWS, int pIdGerenciadora)
        {
            if (pRetornoWS.ReturnDataset != null && pRetornoWS.ReturnDataset.Tables.Count > 0)
            {
                foreach (DataRow dr in pRetornoWS.ReturnDataset.Tables[0].Rows)
                {
                    if (dr["CDTIPORELAC"] != null)
                    {
                        Types.GerenciadoraRisco_Tiporelacionamento tipoRelacionamento = new Virtual.BLL.GerenciadoraRisco_Tiporelacionamento(conexao).SelectByPkGerenciadora( dr["CDTIPORELAC"].ToString(), pIdGerenciadora);
                        tipoRelacionamento.CodigoTiporelacionamento = string.IsNullOrEmpty(dr["CDTIPORELAC"].ToString()) == true ? null : dr["CDTIPORELAC"].ToString();
                        tipoRelacionamento.Descricao = string.IsNullOrEmpty(dr["DSTIPORELAC"].ToString()) == true ? null : dr["DSTIPORELAC"].ToString();
                        tipoRelacionamento.idGerenciadoraRisco = pIdGerenciadora;
                        if (tipoRelacionamento.id <= 0)
                        {
                            tipoRelacionamento.id = new Virtual.BLL.GerenciadoraRisco_Tiporelacionamento(conexao).GeraSequencia();
                            tipoRelacionamento.DtInc = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Tiporelacionamento(conexao).Insert(tipoRelacionamento);
                        }
                        else
                        {
                            tipoRelacionamento.DtAlt = DateTime.Now;
                            new Virtual.BLL.GerenciadoraRisco_Tiporelacionamento(conexao).Update(tipoRelacionamento);
                        }
                    }
                }
            }

        }
        #endregion
    }
}
