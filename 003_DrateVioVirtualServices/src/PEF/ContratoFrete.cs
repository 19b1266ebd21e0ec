/*
 * Works out which freight-payment administrator handles a request and passes the operation to that
 * administrator's class, always handing back a RetornoWSDrateVio. Most methods that take a
 * sequence follow the same steps: load the record by group, company and sequence through the data
 * layer, fail when Sequencia is 0, ask Geral for the record's administrator, then switch on it.
 * The Viagem flag then picks a trip path or refuses trip records. Methods given an administrator
 * code parse that code instead of loading a record. The connection is the only state kept between
 * calls; each method passes it to the data layer, to every administrator object it builds and to
 * the error log.
 */
using System;
using System.Collections.Generic;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PEF.Administradoras;
using DrateVio.Virtual.Services.PEF.Administradoras.Target;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DbTrans = DrateVio.Virtual.Services.PEF.Administradoras.DbTrans;

namespace DrateVio.Virtual.Services.PEF
{
    /// <summary>
    /// Routes each freight-payment operation to the administrator class configured for the contract
    /// or passed in by the caller. Every public method catches its own exceptions and turns them
    /// into a failed RetornoWSDrateVio, so callers get a result object rather than an exception.
    /// </summary>
    public class ContratoFrete
    {
        #region Construtores

        /// <summary>
        /// Stores the connection used by every later call for the data layer, the administrator
        /// classes, Geral and the error log. Nothing else is set up, so one instance can serve
        /// calls for different records.
        /// </summary>
        public ContratoFrete(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Sends one freight-payment record to its administrator. The record is loaded first, so
        /// its existence and Viagem flag are known before any administrator object is built.
        /// GPSPamcary is the only branch that accepts Viagem == 1; the other branches throw for it,
        /// and an administrator with no case lands in default. Every error, including the not-found
        /// case, is logged as message and stack trace and returned as a failure.
        /// </summary>
        public RetornoWSDrateVio Enviar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // Starts as a fresh result built with true. A branch that completes replaces it with
            // the administrator's own result object, so the catch block writes onto whichever
            // object retorno holds when an exception is raised.
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                // A new data-layer object is created on each call over the shared connection.
                var pagamentoEletronicoFreteSelect = new DAL.PagamentoEletronicoFrete(conexao);
                var contratoFrete = pagamentoEletronicoFreteSelect.Select(pGrupo, pEmpresa, pSequenciaPEF);
                // A returned record with Sequencia 0 is treated as not found. Throwing here jumps
                // to the catch, so a missing record becomes a failed result carrying this message
                // and never reaches Geral.
                if (contratoFrete.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                // The administrator is looked up for this particular record through Geral, using
                // the same group, company and sequence key as the load above, rather than being
                // supplied by the caller.
                var tipoAdiministradora = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                // Each case builds a new administrator object from the shared connection, group
                // and company. None is wrapped in using here, whereas Encerrar disposes each one.
                switch (tipoAdiministradora)
                {
                    case Adiministradora.GPSPamcary:
                        var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);

                        // Viagem == 1 sends GPSPamcary to InserirViagem; any other value takes
                        // InserirContratoFrete. For example, Viagem 0 and Viagem 2 both take the
                        // contract path.
                        if (contratoFrete.Viagem == 1)
                            retorno = gpsPamcary.InserirViagem(pSequenciaPEF);
                        else
                            retorno = gpsPamcary.InserirContratoFrete(pSequenciaPEF);

                        break;
                    case Adiministradora.Target:
                        // The Target administrator is served by DbTrans. The using alias at the
                        // top binds this name to the Administradoras namespace and not to any
                        // other DbTrans visible through the imports.
                        var database = new DbTrans(conexao, pGrupo, pEmpresa);

                        // A refused trip throws NotImplementedException, which the catch turns
                        // into a failed result whose message names the administrator through
                        // DescriptionOf. The same guard repeats in every branch below.
                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"EnviarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = database.IncluirContratoFrete(pSequenciaPEF);

                        break;
                    case Adiministradora.Apisul:
                        var apisul = new Apisul(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"EnviarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        // Apisul receives group and company again on the call as well as in its
                        // constructor.
                        retorno = apisul.DeclararOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.EFrete:
                        var eFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"EnviarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = eFrete.AdicionarOperacaoTransporte(pSequenciaPEF);
                        break;
                    // TargetNew is served here by the TargetNew class. EnviarPagamentoAvulso and
                    // Consultar instead serve TargetNew through Administradoras.Target.Target,
                    // constructed with the sequence.
                    case Adiministradora.TargetNew:
                        var targetNew = new TargetNew(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"EnviarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = targetNew.DeclaracaoOperacaoTransporte(pSequenciaPEF);
                        break;
                    case Adiministradora.SemPararEmpresas:
                        var semPararEmpresas = new SemPararEmpresas(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"EnviarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        // ManterViagem is also what Alterar calls for SemPararEmpresas, so sending
                        // and changing values use the same administrator operation for it.
                        retorno = semPararEmpresas.ManterViagem(pSequenciaPEF);
                        break;
                    case Adiministradora.Extratta:
                        var extratta = new Extratta(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"EnviarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = extratta.IntegrarViagem(pSequenciaPEF);
                        break;
                    case Adiministradora.Repom:
                        var repom = new Repom(conexao, pGrupo, pEmpresa);

                        // Only the text of the Repom guard differs: it names "Shipping" instead of
                        // "EnviarViagem".
                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Shipping\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = repom.Shipping(pSequenciaPEF);

                        break;
                    // An administrator with no branch above throws here and comes back as a failed
                    // result naming it through DescriptionOf.
                    default:
                        throw new NotImplementedException(string.Format("Método \"Enviar\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                // The key fields are filled so a caller holding many results, as EnviarPendetes
                // does, can tell which record failed. SituacaoEnvio is set to Falha.
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;

                // The message and then the stack trace are written to the connection's log as
                // errors. Cancelar, Interromper, Consultar, Atualizar, Retificar, Encerrar and
                // Alterar skip this step and only return the failure.
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Sends a standalone payment for one record. For GPSPamcary, Target, Apisul and EFrete it
        /// calls the same administrator methods as Enviar. TargetNew instead goes to a card payment
        /// through Administradoras.Target.Target. SemPararEmpresas, Extratta and Repom have no case
        /// here and fall to default.
        /// </summary>
        public RetornoWSDrateVio EnviarPagamentoAvulso(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var pagamentoEletronicoFreteSelect = new DAL.PagamentoEletronicoFrete(conexao);
                // The loaded record is disposed when this block ends, whether the switch completes
                // or throws into the outer catch, so it must not be used past the block.
                using (var contratoFrete = pagamentoEletronicoFreteSelect.Select(pGrupo, pEmpresa, pSequenciaPEF))
                {
                    if (contratoFrete.Sequencia == 0)
                        throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                    var tipoAdiministradora = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                    switch (tipoAdiministradora)
                    {
                        case Adiministradora.GPSPamcary:
                            var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);

                            if (contratoFrete.Viagem == 1)
                                retorno = gpsPamcary.InserirViagem(pSequenciaPEF);
                            else
                                retorno = gpsPamcary.InserirContratoFrete(pSequenciaPEF);

                            break;
                        case Adiministradora.Target:
                            var database = new DbTrans(conexao, pGrupo, pEmpresa);

                            if (contratoFrete.Viagem == 1)
                                throw new NotImplementedException(string.Format("Método \"EnviarPagamentoAvulso\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                            retorno = database.IncluirContratoFrete(pSequenciaPEF);

                            break;
                        case Adiministradora.Apisul:
                            var apisul = new Apisul(conexao, pGrupo, pEmpresa);

                            if (contratoFrete.Viagem == 1)
                                throw new NotImplementedException(string.Format("Método \"EnviarPagamentoAvulso\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                            retorno = apisul.DeclararOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF);
                            break;
                        case Adiministradora.EFrete:
                            var eFrete = new EFrete(conexao, pGrupo, pEmpresa);

                            if (contratoFrete.Viagem == 1)
                                throw new NotImplementedException(string.Format("Método \"EnviarPagamentoAvulso\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                            retorno = eFrete.AdicionarOperacaoTransporte(pSequenciaPEF);
                            break;
                        case Adiministradora.TargetNew:
                            // This Target constructor also receives the sequence, so the payment
                            // call that follows is not given a record key of its own.
                            var target = new DrateVio.Virtual.Services.PEF.Administradoras.Target.Target(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                            // This branch has no Viagem guard, so trip records and contract
                            // records both reach the card payment.
                            retorno = target.RealizarPagamentoAvulsoCartao("");
                            break;
                        default:
                            throw new NotImplementedException(string.Format("Método \"EnviarPagamentoAvulso\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                    }
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Sends every pending transmission and then every pending rectification for the group,
        /// company and user, returning one result per sequence. Each item goes through Enviar or
        /// Retificar, which catch their own errors, so one failing record does not stop the rest.
        /// The two loader calls sit outside any try, so an exception from either reaches the caller
        /// and no list is returned.
        /// </summary>
        public List<RetornoWSDrateVio> EnviarPendetes(int pGrupo, int pEmpresa, int pCodigoUsuario)
        {
            var retorno = new List<RetornoWSDrateVio>();

            // The sequences come from the business layer's list of pending transmissions. An empty
            // list adds nothing and moves straight on to rectifications.
            var sequenciaPagamentoEletronicoFretePendente = BLL.PEF.ContratoFrete.CarregarTransmissoesPendentes(conexao, pGrupo, pEmpresa, pCodigoUsuario);
            foreach (long sequencia in sequenciaPagamentoEletronicoFretePendente)
            {
                retorno.Add(Enviar(pGrupo, pEmpresa, sequencia));
            }

            // This list is loaded only after every send above has run, so the query sees whatever
            // those sends wrote.
            var sequenciaPagamentoEletronicoFreteRetificarPendente = BLL.PEF.ContratoFrete.CarregarRetificacoesPendentes(conexao, pGrupo, pEmpresa, pCodigoUsuario);
            foreach (long sequencia in sequenciaPagamentoEletronicoFreteRetificarPendente)
            {
                // A sequence found in both lists gets two results, one from Enviar and one from
                // Retificar.
                retorno.Add(Retificar(pGrupo, pEmpresa, sequencia));
            }

            // The list holds all send results first, then all rectification results, each in the
            // order its loader returned.
            return retorno;
        }

        /// <summary>
        /// Cancels one record at its administrator and passes the caller's reason along. GPSPamcary
        /// cancels through a single method with no Viagem check; the other branches refuse trip
        /// records. Failures are returned but not logged.
        /// </summary>
        public RetornoWSDrateVio Cancelar(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var pagamentoEletronicoFreteSelect = new DAL.PagamentoEletronicoFrete(conexao);
                var contratoFrete = pagamentoEletronicoFreteSelect.Select(pGrupo, pEmpresa, pSequenciaPEF);
                if (contratoFrete.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var tipoAdiministradora = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (tipoAdiministradora)
                {
                    case Adiministradora.GPSPamcary:
                        var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);
                        // GPSPamcary gets group, company and sequence on the call, even though its
                        // constructor already received group and company.
                        retorno = gpsPamcary.CancelarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento);
                        break;
                    case Adiministradora.Target:
                        var database = new DbTrans(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"CancelarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = database.CancelarContratoFrete(pSequenciaPEF, pMotivoCancelamento);

                        break;
                    case Adiministradora.Apisul:
                        var apisul = new Apisul(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"CancelarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = apisul.CancelamentoOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento);
                        break;
                    case Adiministradora.EFrete:
                        var eFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"CancelarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = eFrete.CancelarOperacaoTransporte(pSequenciaPEF, pMotivoCancelamento);
                        break;
                    case Adiministradora.TargetNew:
                        var targetNew = new TargetNew(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"CancelarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = targetNew.CancelarOperacaoTransporte(pSequenciaPEF, pMotivoCancelamento);
                        break;
                    case Adiministradora.SemPararEmpresas:
                        var semPararEmpresas = new SemPararEmpresas(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"CancelarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = semPararEmpresas.CancelarViagem(pSequenciaPEF, pMotivoCancelamento);
                        break;
                    case Adiministradora.Extratta:
                        var extratta = new Extratta(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"CancelarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = extratta.CancelarViagem(pSequenciaPEF, pMotivoCancelamento);
                        break;
                    case Adiministradora.Repom:
                        var repom = new Repom(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"CancelarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = repom.ShippingCancel(pSequenciaPEF, pMotivoCancelamento, false);
                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"Cancelar\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                // Fills the same failure fields as Enviar but logs nothing, so a failed cancel is
                // visible only in the returned object.
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
            }

            return retorno;
        }

        public RetornoWSDrateVio Interromper(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoInterromper)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var pagamentoEletronicoFreteSelect = new DAL.PagamentoEletronicoFrete(conexao);
                var contratoFrete = pagamentoEletronicoFreteSelect.Select(pGrupo, pEmpresa, pSequenciaPEF);
                if (contratoFrete.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var tipoAdiministradora = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (tipoAdiministradora)
                {
                    // Repom is the only administrator with an interruption, and it too refuses
                    // trip records. Every other administrator gets a failure from default, and
                    // nothing is logged.
                    case Adiministradora.Repom:
                        var repom = new Repom(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"InterromperViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = repom.ShippingInterruption(pSequenciaPEF, pMotivoInterromper);

                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"Interromper\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
            }

            return retorno;
        }

        /// <summary>
        /// Queries a record's state at its administrator. GPSPamcary chooses a trip or contract
        /// query from Viagem. Target, Apisul, EFrete and TargetNew refuse trip records.
        /// SemPararEmpresas, Extratta and Repom have no case and fall to default. Failures are not
        /// logged.
        /// </summary>
        public RetornoWSDrateVio Consultar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var pagamentoEletronicoFreteSelect = new DAL.PagamentoEletronicoFrete(conexao);
                var contratoFrete = pagamentoEletronicoFreteSelect.Select(pGrupo, pEmpresa, pSequenciaPEF);
                if (contratoFrete.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var tipoAdiministradora = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (tipoAdiministradora)
                {
                    // Both GPSPamcary query methods receive the group, company and sequence key
                    // again.
                    case Adiministradora.GPSPamcary:
                        var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            retorno = gpsPamcary.ConsultarViagem(pGrupo, pEmpresa, pSequenciaPEF);
                        else
                            retorno = gpsPamcary.ConsultarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    // Target records are queried through DbTrans with the sequence alone.
                    case Adiministradora.Target:
                        var database = new DbTrans(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"ConsultarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = database.ConsultarContratoFrete(pSequenciaPEF);

                        break;
                    case Adiministradora.Apisul:
                        var apisul = new Apisul(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"ConsultarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = apisul.ConsultarCIOT(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.EFrete:
                        var eFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"ConsultarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        // Atualizar makes this same call for EFrete, so querying and synchronizing
                        // an EFrete record run the same administrator operation.
                        retorno = eFrete.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pSequenciaPEF);
                        break;
                    case Adiministradora.TargetNew:
                        // This Target object is constructed with the sequence, so
                        // BuscarOperacaoTransporte is called with no arguments.
                        var target = new DrateVio.Virtual.Services.PEF.Administradoras.Target.Target(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"ConsultarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = target.BuscarOperacaoTransporte();
                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"Consultar\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
            }

            return retorno;
        }

        /// <summary>
        /// Synchronizes a record with its administrator. It has the same shape as Consultar but
        /// calls the Sincronizar methods for GPSPamcary, Target and Apisul and reuses EFrete's
        /// query call. There is no TargetNew branch, so TargetNew falls to default here. Failures
        /// are not logged.
        /// </summary>
        public RetornoWSDrateVio Atualizar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var retorno = new RetornoWSDrateVio(true);
            
            try
            {
                var pagamentoEletronicoFreteSelect = new DAL.PagamentoEletronicoFrete(conexao);
                var contratoFrete = pagamentoEletronicoFreteSelect.Select(pGrupo, pEmpresa, pSequenciaPEF);
                if (contratoFrete.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
                
                var tipoIntegracao = Geral.ObterTipoIntegracao(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                var tipoAdiministradora = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (tipoAdiministradora)
                {
                    // For GPSPamcary, Viagem == 1 picks SincronizarViagem and any other value
                    // picks SincronizarContratoFrete.
                    case Adiministradora.GPSPamcary:
                        var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            retorno = gpsPamcary.SincronizarViagem(pGrupo, pEmpresa, pSequenciaPEF);
                        else
                            retorno = gpsPamcary.SincronizarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);

                        break;
                    case Adiministradora.Target:
                        var database = new DbTrans(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Atualizar\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = database.SincronizarContratoFrete(pSequenciaPEF);

                        break;
                    case Adiministradora.Apisul:
                        var apisul = new Apisul(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Atualizar\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = apisul.SincronizarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.EFrete:
                        var eFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Atualizar\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = eFrete.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pSequenciaPEF);
                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"Atualizar\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
            }

            return retorno;
        }

        /// <summary>
        /// Rectifies a record that was already sent. Only GPSPamcary, Apisul and EFrete are
        /// handled; every other administrator, Target and TargetNew included, fails in default.
        /// EnviarPendetes calls this once for each pending rectification.
        /// </summary>
        public RetornoWSDrateVio Retificar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var pagamentoEletronicoFreteSelect = new DAL.PagamentoEletronicoFrete(conexao);
                var contratoFrete = pagamentoEletronicoFreteSelect.Select(pGrupo, pEmpresa, pSequenciaPEF);
                if (contratoFrete.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var tipoAdiministradora = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (tipoAdiministradora)
                {
                    // GPSPamcary rectifies through its Alterar methods, choosing the trip or
                    // contract variant from Viagem.
                    case Adiministradora.GPSPamcary:
                        var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            retorno = gpsPamcary.AlterarViagem(pGrupo, pEmpresa, pSequenciaPEF);
                        else
                            retorno = gpsPamcary.AlterarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.Apisul:
                        var apisul = new Apisul(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"AlterarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = apisul.RetificarOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF);
                        break;
                    case Adiministradora.EFrete:
                        var eFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"AlterarViagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = eFrete.RetificarOperacaoTransporte(pSequenciaPEF);
                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"Retificar\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
            }

            return retorno;
        }

        /// <summary>
        /// Closes a contract record at its administrator. Trip records are rejected for every
        /// administrator, before the administrator is even resolved. Each branch wraps its
        /// administrator object in using, so the object is disposed as soon as the call returns or
        /// throws. Target has no case and fails.
        /// </summary>
        public RetornoWSDrateVio Encerrar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var pagamentoEletronicoFreteSelect = new DAL.PagamentoEletronicoFrete(conexao);

                var contratoFrete = pagamentoEletronicoFreteSelect.Select(pGrupo, pEmpresa, pSequenciaPEF);

                if (contratoFrete.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");
                // This check runs before ObterAdministradora, so a trip record fails with this
                // message even when its administrator has no Encerrar branch.
                if (contratoFrete.Viagem == 1)
                    throw new Exception("Pagamento Eletrônico de Frete por viagem não possue encerramento.");

                var tipoAdiministradora = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (tipoAdiministradora)
                {
                    case Adiministradora.GPSPamcary:
                        // The object is disposed before break, so the result has to be copied into
                        // retorno inside the block, as it is here.
                        using (var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa))
                        {
                            retorno = gpsPamcary.EncerrarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                        }
                        break;
                    case Adiministradora.Apisul:
                        using (var apisul = new Apisul(conexao, pGrupo, pEmpresa))
                        {
                            retorno = apisul.EncerrarOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF);
                        }
                        break;
                    case Adiministradora.EFrete:
                        using (var eFrete = new EFrete(conexao, pGrupo, pEmpresa))
                        {
                            retorno = eFrete.EncerrarOperacaoTransporte(pSequenciaPEF);
                        }
                        break;
                    case Adiministradora.TargetNew:
                        using (var targetNew = new TargetNew(conexao, pGrupo, pEmpresa))
                        {
                            retorno = targetNew.EncerrarOperacaoTransporte(pSequenciaPEF);
                        }
                        break;
                    case Adiministradora.SemPararEmpresas:
                        using (var semPararEmpresas = new SemPararEmpresas(conexao, pGrupo, pEmpresa))
                        {
                            retorno = semPararEmpresas.EncerrarViagem(pSequenciaPEF);
                        }
                        break;
                    case Adiministradora.Extratta:
                        using (var extratta = new Extratta(conexao, pGrupo, pEmpresa))
                        {
                            // For Extratta the close operation is BaixarViagem; for
                            // SemPararEmpresas it is EncerrarViagem.
                            retorno = extratta.BaixarViagem(pSequenciaPEF);
                        }
                        break;
                    case Adiministradora.Repom:
                        using (var repom = new Repom(conexao, pGrupo, pEmpresa))
                        {
                            retorno = repom.ShippingTerminate(pSequenciaPEF);
                        }
                        break;
                    // Target and any other administrator without a case above fail here.
                    default:
                        throw new NotImplementedException(string.Format("Método \"Encerrar\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
            }

            return retorno;
        }

        /// <summary>
        /// Resends changed values for one record and stores the outcome on the record. GPSPamcary
        /// and SemPararEmpresas send everything in one call and set both status fields from that
        /// result. EFrete sends trip data and installments separately, skips any part already
        /// marked Enviado, and sets each field from its own call. Each handled branch then saves
        /// the record through BLL.PagamentoEletronicoFrete.Update, even when the administrator call
        /// failed, so a pending status is stored on the record.
        /// </summary>
        public RetornoWSDrateVio Alterar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var pagamentoEletronicoFreteSelect = new DAL.PagamentoEletronicoFrete(conexao);
                var contratoFrete = pagamentoEletronicoFreteSelect.Select(pGrupo, pEmpresa, pSequenciaPEF);
                if (contratoFrete.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var tipoAdiministradora = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (tipoAdiministradora)
                {
                    case Adiministradora.GPSPamcary:
                        var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);
                        
                        // A trip record has already thrown at this point, so the status update
                        // below runs only for contract records.
                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Alterar valores de contrato de frete Viagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                        else
                            retorno = gpsPamcary.AlterarValoresContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);

                        // The two fields always move together. A failed call leaves viagem and
                        // parcelas at EnviadoComPendencia; a successful call sets both to Enviado.
                        if (retorno.Sucesso)
                        {
                            contratoFrete.SituacaoEnvioDadosViagem = (int)SituacaoEnvioDadosViagem.Enviado;
                            contratoFrete.SituacaoEnvioDadosParcelas = (int)SituacaoEnvioDadosParcelas.Enviado;
                        }
                        else
                        {
                            contratoFrete.SituacaoEnvioDadosViagem = (int)SituacaoEnvioDadosViagem.EnviadoComPendencia;
                            contratoFrete.SituacaoEnvioDadosParcelas = (int)SituacaoEnvioDadosParcelas.EnviadoComPendencia;
                        }

                        // If Update throws, the catch writes the failure fields onto the
                        // administrator's result object held in retorno, overriding a success that
                        // object may have reported.
                        new BLL.PagamentoEletronicoFrete(conexao).Update(contratoFrete);

                        break;
                    // EFrete is the only branch that can make two administrator calls within one
                    // Alterar.
                    case Adiministradora.EFrete:
                        
                        var eFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"Alterar valores de contrato de frete Viagem\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        // Trip data is resent only when it is not already Enviado. A record left
                        // at EnviadoComPendencia by an earlier failure is retried; one at Enviado
                        // is skipped and retorno stays as it was.
                        if (contratoFrete.SituacaoEnvioDadosViagem != (int)SituacaoEnvioDadosViagem.Enviado)
                        {
                            retorno = eFrete.AdicionarViagem(pSequenciaPEF);

                            if (retorno.Sucesso)
                            {
                                contratoFrete.SituacaoEnvioDadosViagem = (int)SituacaoEnvioDadosViagem.Enviado;
                            }
                            else
                            {
                                contratoFrete.SituacaoEnvioDadosViagem = (int)SituacaoEnvioDadosViagem.EnviadoComPendencia;
                            }
                        }

                        // Installments are checked independently of the trip step, so a run can
                        // resend only the parcels while leaving the trip data alone.
                        if (contratoFrete.SituacaoEnvioDadosParcelas != (int)SituacaoEnvioDadosParcelas.Enviado)
                        {
                            // When both parts are sent and the trip step failed, retorno keeps the
                            // trip result; otherwise it holds the installment result.
                            var retornoViagem = retorno;
                            retorno = eFrete.AdicionarPagamento( pSequenciaPEF);

                            if (retorno.Sucesso)
                            {
                                contratoFrete.SituacaoEnvioDadosParcelas = (int)SituacaoEnvioDadosParcelas.Enviado;
                            }
                            else
                            {
                                contratoFrete.SituacaoEnvioDadosParcelas = (int)SituacaoEnvioDadosParcelas.EnviadoComPendencia;
                            }

                            // Example: the trip call fails and the installment call succeeds.
                            // viagem ends at EnviadoComPendencia, parcelas at Enviado, and the
                            // trip failure is what the caller receives.
                            if (!retornoViagem.Sucesso)
                                retorno = retornoViagem;
                        }

                        // This save runs even when both parts were already Enviado and no
                        // administrator call was made. In that case the record is written back
                        // with the statuses it had, and retorno is still the initial object.
                        new BLL.PagamentoEletronicoFrete(conexao).Update(contratoFrete);

                        break;
                    // This branch has no Viagem guard, so trip records are also resent through
                    // ManterViagem.
                    case Adiministradora.SemPararEmpresas:
                        var semPararEmpresas = new SemPararEmpresas(conexao, pGrupo, pEmpresa);

                        retorno = semPararEmpresas.ManterViagem(pSequenciaPEF);

                        if (retorno.Sucesso)
                        {
                            contratoFrete.SituacaoEnvioDadosViagem = (int)SituacaoEnvioDadosViagem.Enviado;
                            contratoFrete.SituacaoEnvioDadosParcelas = (int)SituacaoEnvioDadosParcelas.Enviado;
                        }
                        else
                        {
                            contratoFrete.SituacaoEnvioDadosViagem = (int)SituacaoEnvioDadosViagem.EnviadoComPendencia;
                            contratoFrete.SituacaoEnvioDadosParcelas = (int)SituacaoEnvioDadosParcelas.EnviadoComPendencia;
                        }

                        new BLL.PagamentoEletronicoFrete(conexao).Update(contratoFrete);

                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"Alterar valores de contrato de frete\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                // Failures from Alterar are returned without being logged.
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
            }

            return retorno;
        }

        /// <summary>
        /// Fetches the contract PDF for a record. EFrete is the only administrator handled, and it
        /// refuses trip records. pDocumentoViagem is passed unchanged to EFrete. Errors are logged
        /// and returned.
        /// </summary>
        public RetornoWSDrateVio ContratoFretePDF(int pGrupo, int pEmpresa, long pSequenciaPEF, string pDocumentoViagem)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var pagamentoEletronicoFreteSelect = new DAL.PagamentoEletronicoFrete(conexao);
                var contratoFrete = pagamentoEletronicoFreteSelect.Select(pGrupo, pEmpresa, pSequenciaPEF);
                if (contratoFrete.Sequencia == 0)
                    throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

                var tipoAdiministradora = Geral.ObterAdministradora(conexao, pGrupo, pEmpresa, pSequenciaPEF);

                switch (tipoAdiministradora)
                {
                    case Adiministradora.EFrete:
                        var eFrete = new EFrete(conexao, pGrupo, pEmpresa);

                        if (contratoFrete.Viagem == 1)
                            throw new NotImplementedException(string.Format("Método \"ObterPDF\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));

                        retorno = eFrete.ObterOperacaoTransportePdf(pSequenciaPEF, pDocumentoViagem);
                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"ObterPDF\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Looks up the card for the payee given by pCnpjCpfCodigo at the administrator the caller
        /// names by number. No record is loaded, so no sequence is involved and the catch leaves
        /// SequenciaPEF as it was. Only TargetNew is handled.
        /// </summary>
        public RetornoWSDrateVio ConsultarCartaoFavorecido(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                // The integer is turned into decimal text and parsed with Enum.Parse against
                // OrigemEDI, then cast to Adiministradora for the switch. A number that names no
                // OrigemEDI member is not rejected by the parse itself.
                var tipoAdiministradora = (Adiministradora)Enum.Parse(typeof(OrigemEDI), Convert.ToString(pAdministradoraPEF.ToString()));

                switch (tipoAdiministradora)
                {
                    case Adiministradora.TargetNew:
                        // Unlike the one in Consultar, this Target constructor takes no sequence.
                        // Group, company and administrator code are passed again on the call.
                        var target = new DrateVio.Virtual.Services.PEF.Administradoras.Target.Target(conexao, pGrupo, pEmpresa);

                        retorno = target.ConsultarCartaoFavorecido(pGrupo, pEmpresa, pAdministradoraPEF, pCnpjCpfCodigo);

                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"ConsultarCartaoFavorecido\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Associates or replaces the card for a payee at the administrator the caller names.
        /// Parsing and routing match ConsultarCartaoFavorecido: TargetNew is the only branch, and
        /// errors are logged and returned without a sequence.
        /// </summary>
        public RetornoWSDrateVio AssociarSubstituirCartao(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo, string pNumeroCartao)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var tipoAdiministradora = (Adiministradora) Enum.Parse(typeof (OrigemEDI), Convert.ToString(pAdministradoraPEF.ToString()));

                switch (tipoAdiministradora)
                {
                    case Adiministradora.TargetNew:

                        var target = new DrateVio.Virtual.Services.PEF.Administradoras.Target.Target(conexao, pGrupo, pEmpresa);

                        retorno = target.AssociarSubstituirCartao(pGrupo, pEmpresa, pAdministradoraPEF, pCnpjCpfCodigo,
                            pNumeroCartao);

                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"AssociarSubstituirCartao\" não homologado para a administradora de PEF {0}",
                                tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Always goes to EFrete, without resolving the administrator; the caller gets EFrete's
        /// result.
        /// </summary>
        public RetornoWSDrateVio ConsultarTipoCarga(int pGrupo, int pEmpresa, int pSequenciaPEF)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                // pSequenciaPEF is an int here, not the long used by the record-based methods. It
                // goes straight to EFrete's ConsultarTipoCarga without the record being loaded, so
                // the Sequencia 0 check of the other methods does not apply.
                var eFrete = new EFrete(conexao, pGrupo, pEmpresa);

                retorno = eFrete.ConsultarTipoCarga(pSequenciaPEF);

            }
            catch (Exception ex)
            {
                // SequenciaPEF is left as the result already had it.
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Sends the route given by pFilial and pTrajeto to the administrator the caller names by
        /// number. Repom is the only branch. No freight-payment record is involved, so the catch
        /// sets SequenciaPEF to 0 explicitly.
        /// </summary>
        public RetornoWSDrateVio EnviarRota(int pGrupo, int pEmpresa, int pFilial, int pTrajeto, int pAdministradoraPEF)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var tipoAdiministradora = (Adiministradora)Enum.Parse(typeof(OrigemEDI), Convert.ToString(pAdministradoraPEF.ToString()));

                switch (tipoAdiministradora)
                {
                    case Adiministradora.Repom:
                        var repom = new Repom(conexao, pGrupo, pEmpresa);

                        // Group and company go to both the constructor and the call; the last
                        // argument is default(int), which is 0.
                        retorno = repom.RouteRequestAutomatic(pGrupo, pEmpresa, pFilial, pTrajeto, default(int));

                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"EnviarRota\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = 0;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Imports operations from the administrator the caller names, with Repom as the only
        /// branch. Parsing, logging and the failure fields follow EnviarRota, including
        /// SequenciaPEF 0 on failure.
        /// </summary>
        public RetornoWSDrateVio ImportarOperacao(int pGrupo, int pEmpresa, int pAdministradoraPEF)
        {
            var retorno = new RetornoWSDrateVio(true);

            try
            {
                var tipoAdiministradora = (Adiministradora)Enum.Parse(typeof(OrigemEDI), Convert.ToString(pAdministradoraPEF.ToString()));

                switch (tipoAdiministradora)
                {
                    case Adiministradora.Repom:
                        var repom = new Repom(conexao, pGrupo, pEmpresa);

                        retorno = repom.Operation(pGrupo, pEmpresa);

                        break;
                    default:
                        throw new NotImplementedException(string.Format("Método \"ImportarOperacao\" não homologado para a administradora de PEF {0}", tipoAdiministradora.DescriptionOf()));
                }
            }
            catch (Exception ex)
            {
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = 0;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;

                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        #endregion

        #region Variáveis Globais

        /// <summary>
        /// The class's only state: readonly, set once in the constructor, and shared by every
        /// data-layer and administrator object the methods create, so all the work of one instance
        /// runs over the same connection.
        /// </summary>
        private readonly PelvivioConnection conexao;

        #endregion
    }
}
