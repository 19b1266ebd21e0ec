/*
 * Forwards toll-voucher operations to a version-specific client chosen by the configured API
 * version. These operations are route cost, purchase cancellation, TAG confirmation and standalone
 * purchase. The constructor loads the integration configuration for its keys and sets its
 * web-service URL, so the operations share that one configuration and connection. Each operation
 * prepares a failure-ready RetornoValePedagio. When the version is exactly "2", it builds a new
 * TargetVersao2 and returns that client's result. Any other version, and any exception raised
 * inside the try, ends in a failure result instead of an exception reaching the caller.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    /// <summary>
    /// Holds the connection and configuration for one set of keys. Every public operation repeats
    /// the same dispatch-and-catch shape, so a new API version has to be added to each of them.
    /// </summary>
    public class Target : BaseObject
    {
        /// <summary>
        /// Passed to every TargetVersao2 that is built, and used for error logging in each catch
        /// block.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Set in the constructor. Versao selects the implementation, and UrlWebService is
        /// overwritten right after loading.
        /// </summary>
        private Types.ConfiguracaoIntegracao Configuracao;
        /// <summary>
        /// These keys, given to the constructor, decide which configuration is loaded; each
        /// operation builds its result and client from the key parameters passed to it.
        /// </summary>
        private int Grupo;
        private int Empresa;
        private int Filial;
        private int Unidade;
        private int DiferenciadorSequencia;
        private int Sequencia;

        /// <summary>
        /// Consulta o Custo da Rota
        /// </summary>
        public RetornoValePedagio ObterCustoRota(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia)
        {
            // Filled with the request keys up front so a failure result still identifies its
            // record. On the success path this object is dropped and the client's own result is
            // returned.
            RetornoValePedagio retorno = new RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };

            // The unsupported-version throw below, and any exception from building or calling
            // TargetVersao2, both land in the catch.
            try
            {
                // Escolhe a implementação com base na versão da API
                if (Configuracao.Versao == "2")
                {
                    // Implementação da versão 2
                    TargetVersao2 TargetVersao2 = new TargetVersao2(conexao, pGrupo, pEmpresa, pFilial, pUnidade,
                        pDiferenciadorSequencia, pSequencia, Configuracao);
                    // A fresh TargetVersao2 is built on every call with the shared connection and
                    // configuration. Its result is returned as is, and retorno goes unused.
                    return TargetVersao2.ObterCustoRota(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia);
                }

                // The check is an exact ordinal string match, so values such as "02" or " 2" reach
                // this throw. The catch turns it into a failure whose message names the configured
                // version; a null Versao fails the check and leaves the version blank in the
                // message.
                throw new NotImplementedException(string.Format("Versão {0} configurada para target não homologada", Configuracao.Versao));
            }
            catch (Exception exception)
            {
                // The failure is marked with SituacaoEnvio.Falha and CodigoSituacaoDrateVio 1,
                // with only the exception message in MensagemCompleta. The stack trace goes to the
                // log alone.
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = exception.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta );
                conexao.WriteLineLog(exception.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(exception.StackTrace, TipoMensagemLog.Erro);
            }
            // Reached only through the catch, since the try block either returns or throws.
            return retorno;
        }

        /// <summary>
        /// Cancela a Compra do Vale Pedagio
        /// </summary>
        public RetornoValePedagio CancelarCompraValePedagio(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia,
            string pMotivoCancelamento)
        {
            // Same pre-filled failure result as in ObterCustoRota; the cancellation reason is not
            // recorded on it.
            RetornoValePedagio retorno = new RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };

            try
            {
                // Escolhe a implementação com base na versão da API
                if (Configuracao.Versao == "2")
                {
                    // Implementação da versão 2
                    TargetVersao2 TargetVersao2 = new TargetVersao2(conexao, pGrupo, pEmpresa, pFilial, pUnidade,
                        pDiferenciadorSequencia, pSequencia, Configuracao);
                    // The cancellation reason goes only to the version 2 client.
                    return TargetVersao2.CancelarCompraValePedagio(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia,
                        pMotivoCancelamento);
                }

                // Unsupported versions end here exactly as in ObterCustoRota.
                throw new NotImplementedException(string.Format("Versão {0} configurada para target não homologada", Configuracao.Versao));
            }
            catch (Exception exception)
            {
                // Same failure handling as in ObterCustoRota: the console write and the two log
                // lines.
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = exception.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                conexao.WriteLineLog(exception.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(exception.StackTrace, TipoMensagemLog.Erro);
            }
            // Reached only after the catch has marked the failure.
            return retorno;
        }

        /// <summary>
        /// Confirmação do pedágio TAG
        /// </summary>
        public RetornoValePedagio ConfirmarPedagioTAG(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia
            )
        {
            // Pre-filled with the keys so a failed confirmation can still be matched to its
            // record.
            RetornoValePedagio retorno = new RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };

            try
            {
                // Escolhe a implementação com base na versão da API
                if (Configuracao.Versao == "2")
                {
                    // Implementação da versão 2
                    TargetVersao2 TargetVersao2 = new TargetVersao2(conexao, pGrupo, pEmpresa, pFilial, pUnidade,
                        pDiferenciadorSequencia, pSequencia, Configuracao);
                    // TAG confirmation passes nothing beyond the six keys to the client.
                    return TargetVersao2.ConfirmarPedagioTAG(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia);
                }

                // Same unsupported-version path as the other operations.
                throw new NotImplementedException(string.Format("Versão {0} configurada para target não homologada", Configuracao.Versao));
            }
            catch (Exception exception)
            {
                // Same failure handling as in ObterCustoRota: the console write and the two log
                // lines.
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = exception.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                conexao.WriteLineLog(exception.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(exception.StackTrace, TipoMensagemLog.Erro);
            }
            // Only the failure path returns this object.
            return retorno;
        }

        /// <summary>
        /// Both lookups run outside any try, so a failure while loading the configuration or the
        /// URL throws from the constructor. It is not turned into a failure result.
        /// </summary>
        public Target(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            conexao = pConexao;
            Grupo = pGrupo;
            Empresa = pEmpresa;
            Filial = pFilial;
            Unidade = pUnidade;
            DiferenciadorSequencia = pDiferenciadorSequencia;
            Sequencia = pSequencia;

            // Loads the integration settings for these keys. Versao from here decides the dispatch
            // in every operation.
            Configuracao = BLL.IntegracaoValePedagio.Configuracao.Carregar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia,  pSequencia);
            // The URL is looked up for the Target administrator, the configured emission
            // environment and the ComprarPedagio operation. This single value is stored on the
            // configuration every operation uses, including route cost, cancellation and TAG
            // confirmation.
            Configuracao.UrlWebService = BLL.PEF.ContratoFrete.PegaUrlWebService(pConexao, Virtual.Types.PEF.Enums.Adiministradora.Target,Configuracao.AmbienteEmissao, Virtual.Types.PEF.Enums.Operacao.ComprarPedagio );
        }

        /// <summary>
        /// COMPRAR PEDÁGIO AVULSO
        /// </summary>
        public RetornoValePedagio ComprarPedagioAvulso(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorSequencia,
            int pSequencia
            )
        {
            // Failure-ready result carrying the keys, as in the other operations.
            RetornoValePedagio retorno = new RetornoValePedagio(true)
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorSequencia = pDiferenciadorSequencia,
                Sequencia = pSequencia
            };

            try
            {
                // Escolhe a implementação com base na versão da API
                if (Configuracao.Versao == "2")
                {
                    // Implementação da versão 2
                    TargetVersao2 targetVersao2 = new TargetVersao2(conexao, pGrupo, pEmpresa, pFilial, pUnidade,
                        pDiferenciadorSequencia, pSequencia, Configuracao);
                    // The standalone purchase passes only the keys; any failure from the client is
                    // caught below.
                    return targetVersao2.ComprarPedagioAvulso(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia);
                }

                // Any version other than "2" fails here, as elsewhere.
                throw new NotImplementedException(string.Format("Versão {0} configurada para target não homologada", Configuracao.Versao));
            }
            catch (Exception exception)
            {
                // Same failure handling as in ObterCustoRota: the console write and the two log
                // lines.
                retorno.SituacaoEnvio = SituacaoEnvio.Falha;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = exception.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                conexao.WriteLineLog(exception.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(exception.StackTrace, TipoMensagemLog.Erro);
            }
            // Returned only after the catch has set SituacaoEnvio to Falha.
            return retorno;
        }
    }
}
