/*
 * Sends each trip operation (maintain, close, cancel, register an operation) for a freight payment
 * sequence to the implementation for the version named in that sequence's configuration. Each
 * public method first calls CarregarConfiguracao, which replaces the shared Configuracao field. It
 * then matches Configuracao.Versao against "1.06" or "2.00", builds SemPararEmpresasVersao1 or
 * SemPararEmpresasVersao2 with the same connection, group, company and configuration, and returns
 * that object's result unchanged. Any other version, and any exception from loading or from the
 * delegate, is caught and turned into a Cancelado result carrying the exception message, which is
 * also logged with its stack trace.
 */
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.OpenAccess;
using System;
using BLL = DrateVio.Virtual.BLL;
using System.Net.Http;
using System.Net.Http.Headers;
using DrateVio.Virtual.Util.Structs;
using Newtonsoft.Json;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public class SemPararEmpresas : BaseObject
    {
        /// <summary>
        /// Used to load configuration, handed to the version implementations, and used to write
        /// error log lines.
        /// </summary>
        PelvivioConnection pelvivioConnection;

        /// <summary>
        /// Fixed at construction and used both as the configuration lookup key and as GrupoPEF in
        /// every result built here.
        /// </summary>
        int grupo;

        int empresa;

        /// <summary>
        /// Null until the first public call, then replaced by CarregarConfiguracao on each call, so
        /// it always reflects the most recent sequence handled by this instance.
        /// </summary>
        private ConfiguracaoIntegracaoAdministradora Configuracao;

        public SemPararEmpresas(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            this.pelvivioConnection = pConexao;
        }

        /// <summary>
        /// The order matters: the URL lookup reads AmbienteEmissao from the configuration just
        /// loaded, and its result overwrites whatever UrlWebService the loaded configuration held.
        /// </summary>
        private void CarregarConfiguracao(long pSequenciaPEF)
        {
            this.Configuracao = BLL.PEF.Configuracao.Carregar(pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF);
            // Always asks for the send-operation URL of this administrator in the configured
            // emission environment, whichever operation the caller is performing.
            this.Configuracao.UrlWebService = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.SemPararEmpresa, Configuracao.AmbienteEmissao, Operacao.Envio);
        }

        #region Metodos expostados para o ClientArea

        public RetornoWSDrateVio ManterViagem(long pSequenciaPEF)
        {
            // This prebuilt result is only ever returned from the catch path, because every switch
            // branch either returns the delegate's result or throws.
            var vRetorno = new RetornoWSDrateVio(true) { GrupoPEF = this.grupo, EmpresaPEF = this.empresa, SequenciaPEF = pSequenciaPEF };

            try
            {
                this.CarregarConfiguracao(pSequenciaPEF);

                // Versions are compared as exact strings, so a value such as "2.0" or "1.06 "
                // falls to the default branch.
                switch (this.Configuracao.Versao)
                {
                    case "1.06":
                        var vSemPararEmpresasVersao1 = new SemPararEmpresasVersao1(pelvivioConnection, grupo, empresa, this.Configuracao);
                        return vSemPararEmpresasVersao1.ManterViagem(pSequenciaPEF);
                    case "2.00":
                        var vSemPararEmpresasVersao2 = new SemPararEmpresasVersao2(pelvivioConnection, grupo, empresa, Configuracao);
                        return vSemPararEmpresasVersao2.ManterViagem(pSequenciaPEF);
                    default:
                        // Thrown so that an unsupported version takes the same catch path as a
                        // runtime error and comes back as a Cancelado result.
                        throw new NotImplementedException(String.Format("Versão {0} configurada para Sem Parar Empresas não homologada", this.Configuracao.Versao));
                }
            }
            catch (Exception e)
            {
                // Every failure maps to Cancelado with the ErroDesconhecido code, whatever the
                // exception type.
                vRetorno.SituacaoEnvio = SituacaoEnvio.Cancelado;
                vRetorno.CodigoSituacaoDrateVio = (int)CodigoRetornoWSDrateVio.ErroDesconhecido;
                vRetorno.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(vRetorno.MensagemCompleta);

                // The message and the stack trace are written as two separate error entries.
                this.pelvivioConnection.WriteLineLog(e.Message, Virtual.OpenAccess.TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(e.StackTrace, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

            return vRetorno;
        }

        public RetornoWSDrateVio EncerrarViagem(long pSequenciaPEF)
        {
            var vRetorno = new RetornoWSDrateVio(true) { GrupoPEF = this.grupo, EmpresaPEF = this.empresa, SequenciaPEF = pSequenciaPEF };

            try
            {
                this.CarregarConfiguracao(pSequenciaPEF);

                switch (this.Configuracao.Versao)
                {
                    case "1.06":
                        var vSemPararEmpresasVersao1 = new SemPararEmpresasVersao1(pelvivioConnection, grupo, empresa, this.Configuracao);
                        return vSemPararEmpresasVersao1.EncerrarViagem(pSequenciaPEF);
                    case "2.00":
                        var vSemPararEmpresasVersao2 = new SemPararEmpresasVersao2(pelvivioConnection, grupo, empresa, Configuracao);
                        return vSemPararEmpresasVersao2.EncerrarViagem(pSequenciaPEF);
                    default:
                        throw new NotImplementedException(String.Format("Versão {0} configurada para Sem Parar Empresas não homologada", this.Configuracao.Versao));
                }
            }
            catch (Exception e)
            {
                vRetorno.SituacaoEnvio = SituacaoEnvio.Cancelado;
                vRetorno.CodigoSituacaoDrateVio = (int)CodigoRetornoWSDrateVio.ErroDesconhecido;
                vRetorno.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(vRetorno.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(e.Message, Virtual.OpenAccess.TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(e.StackTrace, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

            return vRetorno;
        }

        /// <summary>
        /// Same dispatch as ManterViagem, with the cancellation reason passed through unchanged to
        /// the chosen version.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(long pSequenciaPEF, string pMotivoCancelamento)
        {
            var vRetorno = new RetornoWSDrateVio(true) { GrupoPEF = this.grupo, EmpresaPEF = this.empresa, SequenciaPEF = pSequenciaPEF };

            try
            {
                this.CarregarConfiguracao(pSequenciaPEF);

                switch (this.Configuracao.Versao)
                {
                    case "1.06":
                        var vSemPararEmpresasVersao1 = new SemPararEmpresasVersao1(pelvivioConnection, grupo, empresa, Configuracao);
                        return vSemPararEmpresasVersao1.CancelarViagem(pSequenciaPEF, pMotivoCancelamento);
                    case "2.00":
                        var vSemPararEmpresasVersao2 = new SemPararEmpresasVersao2(pelvivioConnection, grupo, empresa, Configuracao);
                        return vSemPararEmpresasVersao2.CancelarViagem(pSequenciaPEF, pMotivoCancelamento);
                    default:
                        throw new NotImplementedException(String.Format("Versão {0} configurada para Sem Parar Empresas não homologada", this.Configuracao.Versao));
                }
            }
            catch (Exception e)
            {
                vRetorno.SituacaoEnvio = SituacaoEnvio.Cancelado;
                vRetorno.CodigoSituacaoDrateVio = (int)CodigoRetornoWSDrateVio.ErroDesconhecido;
                vRetorno.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(vRetorno.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(e.Message, Virtual.OpenAccess.TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(e.StackTrace, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

            return vRetorno;
        }

        /// <summary>
        /// The sequence is derived from the payable-account keys before the try block, so an
        /// exception from ObterSequenciaPEF is not caught here and reaches the caller.
        /// </summary>
        public RetornoWSDrateVio RegistrarOperacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            var vSequenciaPEF = BLL.ContaAPagar.ObterSequenciaPEF(this.pelvivioConnection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
            // GrupoPEF and EmpresaPEF come from the instance fields, not from pGrupo and pEmpresa,
            // which are only used for the lookup and are forwarded to the delegate.
            var vRetorno = new RetornoWSDrateVio(true) { GrupoPEF = this.grupo, EmpresaPEF = this.empresa, SequenciaPEF = vSequenciaPEF };

            try
            {
                this.CarregarConfiguracao(vSequenciaPEF);

                switch (this.Configuracao.Versao)
                {
                    case "1.06":
                        var vSemPararEmpresasVersao1 = new SemPararEmpresasVersao1(pelvivioConnection, grupo, empresa, this.Configuracao);
                        // The delegate receives both the original account keys and the derived
                        // sequence.
                        return vSemPararEmpresasVersao1.RegistrarOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, vSequenciaPEF);
                    case "2.00":
                        var vSemPararEmpresasVersao2 = new SemPararEmpresasVersao2(pelvivioConnection, grupo, empresa, Configuracao);
                        return vSemPararEmpresasVersao2.RegistrarOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, vSequenciaPEF);
                    default:
                        throw new NotImplementedException(String.Format("Versão {0} configurada para Sem Parar Empresas não homologada", this.Configuracao.Versao));
                }
            }
            catch (Exception e)
            {
                vRetorno.SituacaoEnvio = SituacaoEnvio.Cancelado;
                vRetorno.CodigoSituacaoDrateVio = (int)CodigoRetornoWSDrateVio.ErroDesconhecido;
                vRetorno.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(vRetorno.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(e.Message, Virtual.OpenAccess.TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(e.StackTrace, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

            return vRetorno;
        }

        #endregion
    }
}
