/*
 * Routes e-frete vale-pedágio operations (issue, cancel, toll lookup, voucher lookup and PDF
 * receipt) to a version-specific handler chosen by the loaded integration configuration. The
 * constructor loads that configuration once for the given keys. Each public method then builds a
 * new EFrete2 or EFrete3 from the connection, the keys and that configuration, and returns the
 * handler's result object directly. Exceptions raised inside a method, including the one for an
 * unsupported version, become a result marked Rejeitado that carries the exception message, so
 * these methods report failure through their return value rather than by throwing.
 */
using DrateVio.Virtual.BLL.IntegracaoValePedagio;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;
using System;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    public class EFrete : BaseObject
    {
        /// <summary>
        /// Passed to every handler; the two query methods also use it to log errors.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Filled once by the constructor and shared by all calls. Its Versao string selects the
        /// handler, and the same object is handed to EFrete2 or EFrete3.
        /// </summary>
        private Types.ConfiguracaoIntegracao Configuracao;
        private int Grupo;
        private int Empresa;
        private int Filial;
        private int Unidade;
        private int DiferenciadorSequencia;
        private int Sequencia;

        /// <summary>
        /// The Carregar call runs outside any try block, so a failure while loading the
        /// configuration reaches the code constructing this object instead of becoming a Rejeitado
        /// result.
        /// </summary>
        public EFrete(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            this.conexao = pConexao;
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.DiferenciadorSequencia = pDiferenciadorSequencia;
            this.Sequencia = pSequencia;

            this.Configuracao = BLL.IntegracaoValePedagio.Configuracao.Carregar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        /// <summary>
        /// The prefilled retorno is returned only when something throws; on success the handler's
        /// own object comes back. On failure it is marked Rejeitado, takes the exception message
        /// and gets CodigoSituacaoDrateVio 1, with nothing logged.
        /// </summary>
        public RetornoValePedagio AdicionarValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            try
            {
                // Versao is matched as an exact string: "2" selects EFrete2 and "3" selects
                // EFrete3. Any other value, such as "4", " 2" or null, falls to default. If
                // Configuracao itself is null, reading Versao throws inside the try, and the catch
                // turns that into a Rejeitado result.
                switch (this.Configuracao.Versao)
                {
                    case "2":
                        EFrete2 e = new EFrete2(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, this.Configuracao);
                        return e.AdicionarValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                    case "3":
                        EFrete3 el = new EFrete3(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, this.Configuracao);
                        return el.AdicionarValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                    default:
                        // This exception is thrown only to be caught below, so the text naming the
                        // unsupported version ends up in MensagemCompleta.
                        throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                retorno.MensagemCompleta = ex.Message;
                retorno.CodigoSituacaoDrateVio = 1;
            }
            return retorno;
        }

        /// <summary>
        /// pMotivoCancelamento goes to the handler unchanged. Unlike AdicionarValePedagio, the
        /// failure path leaves CodigoSituacaoDrateVio as constructed and writes nothing to the log.
        /// </summary>
        public RetornoValePedagio CancelarValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, string pMotivoCancelamento)
        {
            RetornoValePedagio retorno = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            try
            {
                switch (this.Configuracao.Versao)
                {
                    case "2":
                        EFrete2 e = new EFrete2(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, this.Configuracao);
                        return e.CancelarValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, pMotivoCancelamento);
                    case "3":
                        EFrete3 el = new EFrete3(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, this.Configuracao);
                        return el.CancelarValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, pMotivoCancelamento);
                    default:
                        throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                retorno.MensagemCompleta = ex.Message;
            }
            return retorno;
        }

        /// <summary>
        /// pRetornarPracaPedagio defaults to false and is forwarded as-is to whichever handler the
        /// version selects.
        /// </summary>
        public RetornoValePedagio ConsultarPedagios(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, bool pRetornarPracaPedagio = false)
        {
            RetornoValePedagio retorno = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            try
            {
                switch (this.Configuracao.Versao)
                {
                    case "2":
                        EFrete2 e = new EFrete2(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, this.Configuracao);
                        return e.ConsultarPedagios(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, pRetornarPracaPedagio);
                    case "3":
                        EFrete3 el = new EFrete3(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, this.Configuracao);
                        return el.ConsultarPedagios(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, pRetornarPracaPedagio);
                    default:
                        throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
                }
            }
            catch (Exception ex)
            {
                // This failure path both fills the result (Rejeitado, code 1, message) and writes
                // to the connection's log, unlike the add, cancel and receipt methods.
                retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;
                // The message and the stack trace are logged as two separate error lines, in that
                // order.
                this.conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// Only a version-2 configuration builds a handler here.
        /// </summary>
        public RetornoValePedagio ConsultarValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };
            try
            {
                switch (this.Configuracao.Versao)
                {
                    case "2":
                        EFrete2 e = new EFrete2(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, this.Configuracao);
                        return e.ConsultarValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                    case "3":
                        // With version "3" no handler is created and the caller receives null
                        // rather than a RetornoValePedagio, so callers must check for null before
                        // reading the result.
                        return null;
                    default:
                        throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
                }
            }
            catch (Exception ex)
            {
                // Same failure handling as ConsultarPedagios: Rejeitado, code 1, the message in
                // the result and both log lines.
                retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;
                this.conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                this.conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retorno;
        }
       

        /// <summary>
        /// Returns the receipt-specific RetornoValePedagioRecibo instead of RetornoValePedagio but
        /// follows the same version dispatch.
        /// </summary>
        public RetornoValePedagioRecibo ObterReciboPdf(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagioRecibo retorno = new RetornoValePedagioRecibo(true) { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorSequencia = pDiferenciadorSequencia, Sequencia = pSequencia };

            try
            {
                switch (this.Configuracao.Versao)
                {
                    case "2":
                        EFrete2 e = new EFrete2(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, this.Configuracao);
                        return e.ObterReciboPdf(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                    case "3":
                        EFrete3 el = new EFrete3(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, this.Configuracao);
                        return el.ObterReciboPdf(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                    default:
                        throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
                }
            }
            catch (Exception ex)
            {
                // On failure only the status and message are set: no CodigoSituacaoDrateVio and no
                // log entry.
                retorno.SituacaoEnvio = SituacaoEnvio.Rejeitado;
                retorno.MensagemCompleta = ex.Message;
            }
            return retorno;
        }
    }
}
