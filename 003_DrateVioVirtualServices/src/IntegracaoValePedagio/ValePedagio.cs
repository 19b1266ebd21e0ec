/*
 * Routes toll-voucher operations to the provider integration chosen for a voucher, using the one
 * connection given to the constructor. Each operation finds the provider, switches on it, creates
 * that provider's object inside a using block where one is used, and returns the provider's
 * result. Transmitir, Cancelar and ConsultarValorValePedagio use the provider stored on the
 * voucher. Liberar, PagarPedagio, Sincronizar and the card methods use the default provider
 * configured for the company. Exceptions raised inside each try block become a result with the
 * error message, and in most methods the status TransmitidoComErro, so callers read the result
 * instead of catching.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;
using DrateVio.Virtual.Types.PEF.Enums;
using System;
using System.Linq;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using Enums = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    /// <summary>
    /// The only state is the connection. Every method builds fresh BLL and provider objects, so
    /// calls share nothing but that connection.
    /// </summary>
    public class ValePedagio : BaseObject
    {
        private PelvivioConnection conexao;

        public ValePedagio(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        #region Métodos Básicos

        /// <summary>
        /// Reads the voucher and aborts when no row exists. It then calls the issuing step of the
        /// voucher's own provider, and each provider names that step differently.
        /// </summary>
        public RetornoValePedagio Transmitir(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            try
            {
                var xValePedagio = new DrateVio.Virtual.BLL.ValePedagio(conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                if (!xValePedagio.HasRow)
                {
                    throw new Exception(string.Format("Processo Abortado! Não possível encontrar o vale pedágio de sequência {0}.", pSequencia));
                }

                // The stored provider code is cast to Adiministradora. A code with no case below
                // reaches default, throws NotImplementedException, and ends as an error result.
                Adiministradora administradora = (Adiministradora)xValePedagio.AdministradoraPEF.Value;
                switch (administradora)
                {
                    case Adiministradora.GPSPamcary:
                        // GPSPamcary and SemParar are built from group and company only. Extratta
                        // and SemPararEmpresas also receive the full voucher key. The using block
                        // disposes the provider before the method returns.
                        using (var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa))
                        {
                            retorno = gpsPamcary.Transmitir(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.SemParar:
                        using (var sempararSoap = new SemParar(conexao, pGrupo, pEmpresa))
                        {
                            retorno = sempararSoap.ComprarViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.MoveMais:
                        using (var movemaisRest = new MoveMais(conexao))
                        {
                            retorno = movemaisRest.EmitirVP(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.Extratta:
                        using (var extrattaRest = new Extratta(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia))
                        {
                            retorno = extrattaRest.IntegrarViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.SemPararEmpresas:
                        using (var sempararSoap = new SemPararEmpresas(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia))
                        {
                            retorno = sempararSoap.ComprarPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                // The key fields are copied from the arguments so the caller can tell which
                // voucher failed, even when the error came before any provider answered.
                retorno.Grupo            = pGrupo;
                retorno.Empresa          = pEmpresa;
                retorno.Filial           = pFilial;
                retorno.Unidade          = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia        = pSequencia;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio    = Enums.SituacaoEnvio.TransmitidoComErro;
            }
            return retorno;
        }

        /// <summary>
        /// The voucher is read outside the try block, so an exception from Select reaches the
        /// caller instead of becoming an error result. Here the voucher is used only for IxlaNor in
        /// the default-provider lookup.
        /// </summary>
        public RetornoValePedagio Liberar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            BLL.ValePedagio valePedagio = new BLL.ValePedagio(conexao);
            Types.ValePedagio xValePedagio = valePedagio.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

            try
            {
                // The provider is taken from the default configuration for the company, filial and
                // unidade, not from the voucher. IxlaNor == 1 is passed as a flag to that
                // lookup.
                var administradora = BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa, (xValePedagio.IxlaNor == 1), pFilial, pUnidade);
                switch (administradora)
                {
                    case Adiministradora.GPSPamcary:
                        using (GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa))
                        {
                            // Liberar passes status code 4 to AlterarSituacaoPedagio, while
                            // Cancelar passes 3 to the same call. Only GPSPamcary is handled, and
                            // any other default provider ends in NotImplementedException.
                            retorno = gpsPamcary.AlterarSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, 4);
                        }
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.Filial = pFilial;
                retorno.Unidade = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia = pSequencia;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComErro;
            }

            return retorno;
        }

        /// <summary>
        /// Same flow as Liberar: the voucher is read outside the try block, and the provider is the
        /// configured default. The GPSPamcary call here is PagarPedagio.
        /// </summary>
        public RetornoValePedagio PagarPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            BLL.ValePedagio valePedagio = new BLL.ValePedagio(conexao);
            Types.ValePedagio xValePedagio = valePedagio.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

            try
            {
                var administradora = BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa, (xValePedagio.IxlaNor == 1), pFilial, pUnidade);
                switch (administradora)
                {
                    case Adiministradora.GPSPamcary:
                        using (GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa))
                        {
                            // Any default provider other than GPSPamcary reaches default and
                            // produces an error result instead of a payment.
                            retorno = gpsPamcary.PagarPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.Filial = pFilial;
                retorno.Unidade = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia = pSequencia;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComErro;
            }
            return retorno;
        }

        /// <summary>
        /// Same flow as Liberar. GPSPamcary refreshes the voucher status from the provider through
        /// AtualizarSituacaoPedagio.
        /// </summary>
        public RetornoValePedagio Sincronizar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            BLL.ValePedagio valePedagio = new BLL.ValePedagio(conexao);
            Types.ValePedagio xValePedagio = valePedagio.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

            try
            {
                var administradora = BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa, (xValePedagio.IxlaNor == 1), pFilial, pUnidade);
                switch (administradora)
                {
                    case Adiministradora.GPSPamcary:
                        using (GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa))
                        {
                            retorno = gpsPamcary.AtualizarSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    // MoveMais is accepted without any call. The method returns the fresh
                    // RetornoValePedagio, with no key fields or status set.
                    case Adiministradora.MoveMais:
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.Filial = pFilial;
                retorno.Unidade = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia = pSequencia;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComErro;
            }
            return retorno;
        }

        /// <summary>
        /// Sends card data for the voucher through the default provider. Only GPSPamcary is
        /// handled, and the voucher is read, outside the try block, just for IxlaNor.
        /// </summary>
        public RetornoValePedagio IncluirAtualizarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            BLL.ValePedagio valePedagio = new BLL.ValePedagio(conexao);
            Types.ValePedagio xValePedagio = valePedagio.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

            try
            {
                var administradora = BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa, (xValePedagio.IxlaNor == 1), pFilial, pUnidade);
                switch (administradora)
                {
                    case Adiministradora.GPSPamcary:
                        using (GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa))
                        {
                            retorno = gpsPamcary.IncluirAtualizarCartao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.Filial = pFilial;
                retorno.Unidade = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia = pSequencia;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComErro;
            }
            return retorno;
        }

        /// <summary>
        /// Same flow as IncluirAtualizarCartao, calling the GPSPamcary card query instead. Other
        /// default providers produce an error result.
        /// </summary>
        public RetornoValePedagio ConsultarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            BLL.ValePedagio valePedagio = new BLL.ValePedagio(conexao);
            Types.ValePedagio xValePedagio = valePedagio.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

            try
            {
                var administradora = BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa, (xValePedagio.IxlaNor == 1), pFilial, pUnidade);
                switch (administradora)
                {
                    case Adiministradora.GPSPamcary:
                        using (GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa))
                        {
                            retorno = gpsPamcary.ConsultarCartao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.Filial = pFilial;
                retorno.Unidade = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia = pSequencia;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComErro;
            }
            return retorno;
        }

        /// <summary>
        /// Uses the provider stored on the voucher, like Transmitir, but the voucher is read
        /// outside the try block, so a failed Select propagates to the caller.
        /// </summary>
        public RetornoValePedagio Cancelar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            RetornoValePedagio retVP = new RetornoValePedagio();
            var valePedagio = new BLL.ValePedagio(conexao);
            var xValePedagio = valePedagio.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

            try
            {
                switch ((Adiministradora)xValePedagio.AdministradoraPEF.Value)
                {
                    case Adiministradora.GPSPamcary:
                        using (GPSPamcary gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa))
                        {
                            // The current status is queried first. Situation code "5" throws, so
                            // no status change or cancellation is sent and the caller gets an
                            // error result.
                            var verificarCancelamento = gpsPamcary.ConsultaSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                            if (verificarCancelamento.CodigoSituacaoAdministradora == "5")
                            {
                                throw new Exception("Nao e possivel cancelar o vale pedagio pois seu status esta como liberado ou carregado");
                            }

                            // Two calls run in order: a status change with code 3, then
                            // CancelarViagem. The first result is overwritten, so only the
                            // CancelarViagem result reaches the caller. An exception in either
                            // call ends in an error result.
                            retorno = gpsPamcary.AlterarSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, 3);
                            retorno = gpsPamcary.CancelarViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.SemParar:
                        using (var sempararSoap = new SemParar(conexao, pGrupo, pEmpresa))
                        {
                            // The SemParar result is returned to the caller as is.
                            retorno = sempararSoap.CancelarViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.MoveMais:
                        using (var movemaisRest = new MoveMais(conexao))
                        {
                            // MoveMais and Extratta cancel with their own calls. Extratta again
                            // receives the voucher key in its constructor as well as in the call.
                            retorno = movemaisRest.CancelarVP(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.Extratta:
                        using (var extrattaRest = new Extratta(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia))
                        {
                            retorno = extrattaRest.CancelarViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.Filial = pFilial;
                retorno.Unidade = pUnidade;
                retorno.DiferenciadorSequencia = pDiferenciadorSequencia;
                retorno.Sequencia = pSequencia;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComErro;
            }
            return retorno;
        }

        #endregion Métodos Básicos
        #region Métodos Genéricos

        /// <summary>
        /// A company-wide operation with no voucher key, using the default provider for group and
        /// company. SituacaoEnvio starts as TransmitidoComSucesso because the SemParar call's
        /// return value is not used. The preset is what reports success.
        /// </summary>
        public RetornoValePedagio ImportarExtrato(int pGrupo, int pEmpresa)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComSucesso;
            try
            {
                var administradora = BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa);
                switch (administradora)
                {
                    case Adiministradora.SemParar:
                        using (var sempararSoap = new SemParar(conexao, pGrupo, pEmpresa))
                        {
                            sempararSoap.ImportarExtrato(pGrupo, pEmpresa);
                        }
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                // Only Grupo and Empresa are set on failure. Filial, Unidade and the sequence
                // fields keep their default values.
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComErro;
            }
            return retorno;
        }

        /// <summary>
        /// Same pattern as ImportarExtrato: default provider for the company, success preset,
        /// SemParar only, and the provider call's return value ignored.
        /// </summary>
        public RetornoValePedagio ImportarPracaPedagio(int pGrupo, int pEmpresa)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComSucesso;
            try
            {
                var administradora = BLL.ValePedagio.AdministradoraPefPadrao(conexao, pGrupo, pEmpresa);
                switch (administradora)
                {
                    case Adiministradora.SemParar:
                        using (var sempararSoap = new SemParar(conexao, pGrupo, pEmpresa))
                        {
                            sempararSoap.ImportarPracaPedagio(pGrupo, pEmpresa);
                        }
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComErro;
            }
            return retorno;
        }

        /// <summary>
        /// Asks the voucher's own provider for the toll cost of its route. Five providers are
        /// handled here, including Repom, which Transmitir does not route.
        /// </summary>
        public RetornoValePedagio ConsultarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComSucesso;
            try
            {
                var valePedagio = new BLL.ValePedagio(conexao);
                Types.ValePedagio xValePedagio = valePedagio.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                // Unlike Cancelar, a missing voucher is detected before AdministradoraPEF is read,
                // and it becomes an error result with the sequence in the message.
                if (!xValePedagio.HasRow)
                {
                    throw new Exception(string.Format("Processo Abortado! Não possível encontrar o vale pedágio de sequência {0}.", pSequencia));
                }

                Adiministradora administradora = (Adiministradora)xValePedagio.AdministradoraPEF.Value;
                switch (administradora)
                {
                    case Adiministradora.MoveMais:
                        using (var movemaisRest = new MoveMais(conexao))
                        {
                            retorno = movemaisRest.ConsultarValorVP(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.GPSPamcary:
                        using (var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa))
                        {
                            // GPSPamcary answers through Router, Extratta through
                            // ConsultarCustoPedagioRota, SemPararEmpresas through
                            // ConsultarTarifas, and Repom through RouteByRouteCode. Each case
                            // replaces the preset result with the provider's own result.
                            retorno = gpsPamcary.Router(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.Extratta:
                        using (var extrattaRest = new Extratta(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia))
                        {
                            retorno = extrattaRest.ConsultarCustoPedagioRota(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.SemPararEmpresas:
                        using (var sempararSoap = new SemPararEmpresas(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia))
                        {
                            retorno = sempararSoap.ConsultarTarifas(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    case Adiministradora.Repom:
                        using (var repomSoap = new Repom(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia))
                        {
                            retorno = repomSoap.RouteByRouteCode(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                        }
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                // The error text is prefixed with the method name, unlike the other methods. Only
                // Grupo and Empresa are set.
                retorno.MensagemCompleta = "ConsultarValorValePedagio Erro: " + ex.Message;
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComErro;
            }
            return retorno;
        }

        /// <summary>
        /// Takes the provider code as an argument instead of reading a voucher. It returns
        /// RetornoWSTag, which reports failure through Erro rather than SituacaoEnvio. Only
        /// GPSPamcary is supported.
        /// </summary>
        public RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastro, int pAdministradora)
        {
            RetornoWSTag retorno = new RetornoWSTag();
            try
            {
                Adiministradora administradora = (Adiministradora)0;
                try
                {
                    // Casting an int to an enum does not check that the value is defined. An
                    // unknown code reaches the else branch below and throws
                    // NotImplementedException there.
                    administradora = (Adiministradora)pAdministradora;
                }
                catch (Exception)
                {
                    throw new Exception(string.Format("Não foi possível identificar a administradora de código {0}.", pAdministradora));
                }

                if (administradora == Adiministradora.GPSPamcary)
                {
                    var gpsPamcary = new GPSPamcary(conexao, pGrupo, pEmpresa);
                    // The tag number, plate and registration code are passed through, and the
                    // remaining four arguments are null.
                    retorno = gpsPamcary.ConsultarTagPedagio(pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastro, null, null, null, null);
                }
                else
                {
                    // The error names the provider by the description EnumHelper gives for the
                    // enum value.
                    throw new NotImplementedException(string.Format("Método \"ConsultarTagPedagio\" não homologado para a administradora de PEF {0}",
                                                          DrateVio.Virtual.OpenAccess.EnumHelper.DescriptionOf(administradora)));
                }
            }
            catch (Exception ex)
            {
                retorno.Erro = true;
                retorno.MensagemCompleta = ex.Message;
            }
            return retorno;
        }

        /// <summary>
        /// The provider comes from the argument. Its number is turned into text and parsed by
        /// EnumHelper.EnumValueOf, and any exception from that parse is caught like the others.
        /// </summary>
        public RetornoValePedagio ImportarCidades(int pGrupo, int pEmpresa, int pAdministradora)
        {
            RetornoValePedagio retorno = new RetornoValePedagio();
            try
            { 
                Adiministradora administradora = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<Adiministradora>(pAdministradora.ToString());
                switch (administradora)
                {
                    case Adiministradora.SemPararEmpresas:
                        // SemPararEmpresas is built with 0 for filial and unidade and no sequence,
                        // because no voucher is involved. ConsultarLocalidades takes no arguments.
                        using (var sempararSoap = new SemPararEmpresas(conexao, pGrupo, pEmpresa, 0, 0))
                        {
                            retorno = sempararSoap.ConsultarLocalidades();
                        }
                        break;

                    default:
                        throw new NotImplementedException("Integração de Vale Pedágio não homologada com a Administradora informada.");
                }
            }
            catch (Exception ex)
            {
                retorno.Grupo = pGrupo;
                retorno.Empresa = pEmpresa;
                // Zeros for filial, unidade and the sequence fields show that the result does not
                // refer to any voucher.
                retorno.Filial = 0;
                retorno.Unidade = 0;
                retorno.DiferenciadorSequencia = 0;
                retorno.Sequencia = 0;
                retorno.MensagemCompleta = ex.Message;
                retorno.SituacaoEnvio = Enums.SituacaoEnvio.TransmitidoComErro;
            }
            return retorno;
        }

        #endregion Métodos Genéricos
    }
}
