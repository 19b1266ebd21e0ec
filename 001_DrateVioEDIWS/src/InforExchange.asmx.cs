/*
 * Moves data between the DrateVio database and the Infor SCE integration database in SQL Server
 * through five SOAP operations. They push received goods for a date range, pull stock balances,
 * generate outgoing invoices from orders, and push changed registrations and products. Each
 * operation builds the matching service on the "default" connection and returns its
 * RetornoIntegracaoInfor. Any exception is caught and returned as a RetornoIntegracaoInfor whose
 * message starts with "Erro ao integrar: ", so callers read the messages rather than expecting a
 * fault.
 */
using DrateVio.EDIWS;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.InforExchange;
using DrateVio.Virtual.Types.InforExchange;
using System;
using System.Globalization;
using System.Web;
using System.Web.Services;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for InforExchange
    /// </summary>
    [WebService(Namespace = "http://www.dratevio.example/ediws", Name = "InforExchange", Description = "Web Service de integração entre o sistema DrateVio e o sistema Infor SCE.")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class InforExchange : System.Web.Services.WebService
    {
        /// <summary>
        /// Metodo para carregar as configurações do database
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            // Unlike the other services, this one does not register the connection as the shared
            // default. It only loads the "default" configuration with InforExchange\Log.
            return PelvivioConnection.LoadFromConfigOrDefault("default", @"InforExchange\Log");
        }

        [WebMethod(Description = "Grava no banco de integração da Infor (SQL SERVER), os dados das mercadorias recebidas no sistema DrateVio")]
        public RetornoIntegracaoInfor IntegrarRecebimentos(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pDtInicio, string pDtFinal)
        {
            try
            {
                DateTime dtInicio;
                DateTime dtFinal;
                // The date must match yyyy-MM-dd exactly: DateTimeStyles.None allows no
                // surrounding spaces, and a time part or slashes make it fail. The thrown
                // exception is caught below, and its message is returned inside the result.
                if (!DateTime.TryParseExact(pDtInicio, "yyyy-MM-dd", null, DateTimeStyles.None, out dtInicio))
                    throw new InvalidCastException("Formato de data incorreta (Data Inicial). Utilize o formato YYYY-MM-DD");

                // The final date gets the same exact-format check, with its own message. The two
                // dates are not compared with each other here.
                if (!DateTime.TryParseExact(pDtFinal, "yyyy-MM-dd", null, DateTimeStyles.None, out dtFinal))
                    throw new InvalidCastException("Formato de data incorreta (Data Final). Utilize o formato YYYY-MM-DD");

                // The parsed range goes to Recebimento.Enviar, while filial and unidade reach only
                // the constructor.
                return new Recebimento(this.GetConnection(), pGrupo, pEmpresa, pFilial, pUnidade).Enviar(dtInicio, dtFinal);
            }
            catch (Exception e)
            {
                var retorno = new RetornoIntegracaoInfor();
                retorno.AddMsgErro("Erro ao integrar: " + e.Message);
                return retorno;
            }
        }

        [WebMethod(Description = "Busca os dados de Saldo de Estoque no banco de integração Infor (SQL SERVER), e processa no banco de dados da DrateVio")]
        public RetornoIntegracaoInfor SincronizarSaldoEstoque()
        {
            try
            {
                // Takes no parameters; SaldoEstoque works only from its connection.
                return new SaldoEstoque(GetConnection()).Sincronizar();
            }
            catch (Exception e)
            {
                var retorno = new RetornoIntegracaoInfor();
                retorno.AddMsgErro("Erro ao integrar: " + e.Message);
                return retorno;
            }
        }

        [WebMethod(Description = "Busca os dados dos Pedidos no banco de integração Infor (SQL SERVER), e gera as notas fiscais de saída no banco DrateVio")]
        public RetornoIntegracaoInfor GerarSaidas()
        {
            try
            {
                return new Saida(GetConnection()).GerarSaidas();
            }
            catch (Exception e)
            {
                var retorno = new RetornoIntegracaoInfor();

                retorno.AddMsgErro("Erro ao integrar: " + e.Message);
                // Only this operation also reports the inner exception message, one level deep, as
                // a second error line.
                if (e.InnerException != null)
                    retorno.AddMsgErro("Detalhe do erro: " + e.InnerException.Message);

                return retorno;
            }
        }

        [WebMethod(Description = "Envia para o banco de integração Infor (SQL SERVER) os cadastros incluidos, alterados e excluidos.")]
        public RetornoIntegracaoInfor SincronizarCadastros(int pGrupo, int pEmpresa, int pLimiteDados)
        {
            try
            {
                // pLimiteDados is passed straight to Sincronizar, which decides how it bounds the
                // work.
                return new DrateVio.Virtual.Services.InforExchange.Cadastro(GetConnection(), pGrupo, pEmpresa).Sincronizar(pLimiteDados);
            }
            catch (Exception e)
            {
                var retorno = new RetornoIntegracaoInfor();
                retorno.AddMsgErro("Erro ao integrar: " + e.Message);
                return retorno;
            }
        }

        [WebMethod(Description = "Envia para o banco de integração Infor (SQL SERVER) os produtos incluidos, alterados e excluidos.")]
        public RetornoIntegracaoInfor SincronizarProdutos(int pGrupo, int pEmpresa, int pLimiteDados)
        {
            try
            {
                // Same shape as SincronizarCadastros, using Produto for product changes.
                return new Produto(GetConnection(), pGrupo, pEmpresa).Sincronizar(pLimiteDados);
            }
            catch (Exception e)
            {
                var retorno = new RetornoIntegracaoInfor();
                retorno.AddMsgErro("Erro ao integrar: " + e.Message);
                return retorno;
            }
        }
    }
}
