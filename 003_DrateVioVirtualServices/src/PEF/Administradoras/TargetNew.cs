/*
 * Runs operations on one payment record for the Target administrator and reports failures as
 * results instead of throwing. Each public method loads the PEF record and that record's
 * integration configuration into a shared field, builds a Target2 from it and returns Target2's
 * result. Exceptions raised inside each try block are logged to the console and to the connection
 * log with their stack trace. They are then returned as a RetornoWSDrateVio marked ErroGenerico
 * and carrying the record's keys. The constructor only stores the connection, group and company,
 * and configuration is reloaded on every call.
 */
using DrateVio.Virtual.Types.PEF;
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public class TargetNew : BaseObject
    {
        PelvivioConnection pelvivioConnection;
        int grupo;
        int empresa;
        String efreteHash;
        DrateVio.Virtual.Types.ConfiguracaoIntegracaoAdministradora Configuracao;


        /// <summary>
        /// The record is loaded before the try, so a failure there, or a missing record when its
        /// keys are read, propagates to the caller instead of becoming an error result.
        /// </summary>
        public RetornoWSDrateVio CancelarOperacaoTransporte(long pSequenciaPEF, string pMotivoCancelamento)
        {
            DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            // Prefilled with the record's keys so an error result still identifies the payment; on
            // success it is discarded in favour of Target2's result.
            RetornoWSDrateVio Ret = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
            try
            {
                CarregarConfiguracao(pef);
                
                Target2 b = new Target2(pelvivioConnection, grupo, empresa, Configuracao);
                return b.CancelarOperacaoTransporte(pef, pMotivoCancelamento);
            }
            catch (Exception e)
            {
                // Error results carry CodigoSituacaoDrateVio 1 with the exception message as the
                // full message.
                Ret.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ErroGenerico;
                Ret.CodigoSituacaoDrateVio = 1;
                Ret.MensagemCompleta = e.Message; ;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(Ret.MensagemCompleta);
                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }
            return Ret;
        }

        public TargetNew(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            grupo = pGrupo;
            empresa = pEmpresa;
            pelvivioConnection = pConexao;
        }

        /// <summary>
        /// Overwrites the shared Configuracao field on every call, so each operation uses the
        /// configuration of its own record.
        /// </summary>
        private void CarregarConfiguracao(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Configuracao = DrateVio.Virtual.BLL.PEF.Configuracao.Carregar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF);
        }


        /// <summary>
        /// Delegates to Target2's register-or-update operation, with no separate declaration call;
        /// errors are handled as in CancelarOperacaoTransporte.
        /// </summary>
        public RetornoWSDrateVio DeclaracaoOperacaoTransporte(long pSequenciaPEF)
        {
            DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            RetornoWSDrateVio Ret = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
            try
            {
                CarregarConfiguracao(pef);
                
                Target2 b = new Target2(pelvivioConnection, grupo, empresa, Configuracao);
                return b.CadastrarAtualizarOperacaoTransporte(pef);
            }
            catch (Exception e)
            {
                Ret.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ErroGenerico;
                Ret.CodigoSituacaoDrateVio = 1;
                Ret.MensagemCompleta = e.Message; ;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(Ret.MensagemCompleta);
                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }
            return Ret;
        }

        /// <summary>
        /// Closes the record's operation through Target2, with the same load-before-try order and
        /// error conversion as the other record operations.
        /// </summary>
        public RetornoWSDrateVio EncerrarOperacaoTransporte(long pSequenciaPEF)
        {
            DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF);
            RetornoWSDrateVio Ret = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
            try
            {
                CarregarConfiguracao(pef);
                
                Target2 b = new Target2(pelvivioConnection, grupo, empresa, Configuracao);
                return b.EncerrarOperacaoTransporte(pef);
            }
            catch (Exception e)
            {
                Ret.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ErroGenerico;
                Ret.CodigoSituacaoDrateVio = 1;
                Ret.MensagemCompleta = e.Message; ;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(Ret.MensagemCompleta);
                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }
            return Ret;
        }
        /// <summary>
        /// Pays one payable installment: the PEF sequence is looked up from the payable's group,
        /// company, branch, unit and sequence, and that lookup also runs inside the try, so its
        /// failures become error results too.
        /// </summary>
        public RetornoWSDrateVio PagarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            // SequenciaPEF starts at 0 and is replaced once the lookup succeeds, so an error
            // result shows 0 only when the lookup itself failed.
            RetornoWSDrateVio Ret = new RetornoWSDrateVio(true) { GrupoPEF = pGrupo, EmpresaPEF = pEmpresa, SequenciaPEF = 0 };
            try
            {
                long sequenciaPEF = DrateVio.Virtual.BLL.ContaAPagar.ObterSequenciaPEF(pelvivioConnection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                Ret.GrupoPEF = pGrupo;
                Ret.EmpresaPEF = pEmpresa;
                Ret.SequenciaPEF = sequenciaPEF;
                // The record is loaded with this instance's group and company, while the lookup
                // above and the payment call below use the pGrupo and pEmpresa parameters.
                DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, sequenciaPEF);

                CarregarConfiguracao(pef);
               
                Target2 b = new Target2(pelvivioConnection, grupo, empresa, Configuracao);
                return b.PagarParcelaIndividual(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pef);
            }
            catch (Exception e)
            {
                Ret.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ErroGenerico;
                Ret.CodigoSituacaoDrateVio = 1;
                Ret.MensagemCompleta = e.Message; ;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(Ret.MensagemCompleta);
                pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }
            return Ret;
        }

    }
}
