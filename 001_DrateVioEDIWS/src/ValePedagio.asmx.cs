using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.Services.IntegracaoValePedagio;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.BLL;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Each operation opens its own connection from the "valepedagio" config entry, logging under
    /// ValePedagio\Log, and disposes the service object with using once the call returns.
    /// </summary>
    [WebService(Namespace = "DrateVio")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ValePedagio : System.Web.Services.WebService
    {
        public PelvivioConnection GetConnection()
        {
            // This connection is not registered as the BLL default, unlike in the PEF and
            // SimConsulta services.
            return PelvivioConnection.LoadFromConfigOrDefault("valepedagio", "ValePedagio\\Log");
        }

        /// <summary>
        /// Metodo responsavel por enviar o arquivo do conhecimento para o site Itaú, para que o mesmo realize processamento
        /// </summary>
        /// <param name="pGrupo">Codigo Grupo Empresarial</param>
        /// <param name="pEmpresa">Codigo da Empresa</param>
        /// <param name="pFilial">Codigo da Filial</param>
        /// <param name="pUnidade">Codigo da Unidade</param>
        /// <param name="pSequencia">Sequencia do Conhecimento</param>
        /// <returns>Retornar string com o status da ação</returns>
        [WebMethod]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio Transmitir(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // The using block disposes the service even if Transmitir throws; the result is
            // returned before disposal.
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                return vWs.Transmitir(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            }
        }

        /// <summary>
        /// Metodo responsavel por Liberar a aprovação da viagem da administradora para o modal sem cartao
        /// </summary>
        /// <param name="pGrupo">Codigo Grupo Empresarial</param>
        /// <param name="pEmpresa">Codigo da Empresa</param>
        /// <param name="pFilial">Codigo da Filial</param>
        /// <param name="pUnidade">Codigo da Unidade</param>
        /// <param name="pSequencia">Sequencia do Conhecimento</param>
        /// <returns>Retornar string com o status da ação</returns>
        [WebMethod]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio Liberar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // Same lifetime rule as Transmitir: the service is created and disposed per call.
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                return vWs.Liberar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            }
        }

        /// <summary>
        /// Metodo responsavel por enviar os arquivos de retorno de bordero do itaú para o site DrateVio.
        /// </summary>
        /// <param name="pGrupo">Codigo Grupo Empresarial</param>
        /// <param name="pEmpresa">Codigo da Empresa</param>
        /// <param name="pFilial">Codigo da Filial</param>
        /// <param name="pUnidade">Codigo da Unidade</param>
        /// <param name="pSequencia">Sequencia do Conhecimento</param>
        /// <returns>Retornar string com o status da ação</returns>
        [WebMethod]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio Sincronizar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {

            // The service is disposed after the sync result is returned, so nothing from it is
            // kept between calls.
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                return vWs.Sincronizar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            }

        }

        /// <summary>
        /// Metodo responsavel por enviar o arquivo cancelamento para o site Itaú, para que o mesmo realize processamento
        /// </summary>
        /// <param name="pGrupo">Codigo Grupo Empresarial</param>
        /// <param name="pEmpresa">Codigo da Empresa</param>
        /// <param name="pFilial">Codigo da Filial</param>
        /// <param name="pUnidade">Codigo da Unidade</param>
        /// <param name="pSequencia">Sequencia do Conhecimento</param>
        /// <returns>Retornar string com o status da ação</returns>
        [WebMethod]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio Cancelar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // Cancellation uses the same key (group, company, branch, unit, differentiator,
            // sequence) as transmission, so both refer to the same record.
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                return vWs.Cancelar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            }
        }


        /// <summary>
        /// Operação que permite efetuar a importação de extratos de Pedágio.
        /// </summary>
        /// <param name="pGrupo">Grupo empresarial</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <returns>Retorno do status da operação.</returns>
        [WebMethod]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio ImportarExtrato(int pGrupo, int pEmpresa)
        {
            // Extract import is scoped only by group and company, with no branch or document key.
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                return vWs.ImportarExtrato(pGrupo, pEmpresa);
            }

        }

        /// <summary>
        /// Operação que permite a importacao do edi de praca pedágio
        /// </summary>
        [WebMethod]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio ImportarPracaPedagio(int pGrupo, int pEmpresa)
        {
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                return vWs.ImportarPracaPedagio(pGrupo, pEmpresa);
            }
        }


        /// <summary>
        /// Operação que permite consultar os dados cadastrais de um cartão.
        /// </summary>
        /// <param name="pGrupo">Grupo empresarial</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pUnidade">Unidade</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador de unidade, para as integrações sempre utilizar 0.</param>
        /// <param name="pSequencia">Sequencia do cartão.</param>
        [WebMethod]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio ConsultarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // pDiferenciadorSequencia is documented to be 0 for integrations; other values are
            // passed through unchanged.
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                return vWs.ConsultarCartao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            }
        }


        /// <summary>
        /// Operação que permite incluir ou atualizar um cartão.
        /// </summary>
        /// <param name="pGrupo">Grupo empresarial</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pUnidade">Unidade</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador de unidade, para as integrações sempre utilizar 0.</param>
        /// <param name="pSequencia">Sequencia do cartão.</param>
        [WebMethod]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio IncluirAtualizarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // A single call both inserts and updates, so calling it again for the same card
            // sequence is the way to refresh the card data.
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                return vWs.IncluirAtualizarCartao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            }
        }


        /// <summary>
        /// Operação que permite a integração para o pedágio eletrônico obter os valores de pagamento de pedágio
        /// </summary>
        /// <param name="pSequencia">Sequencia do conhecimento</param>
        [WebMethod]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                // The web operation is named BuscarValorValePedagio but calls
                // ConsultarValorValePedagio on the service; renaming either side changes the
                // published contract or the call.
                return vWs.ConsultarValorValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            }
        }


        /// <summary>
        /// Operação que permite a consulta de uma TAG de pedágio eletrônico no sistema da Administradora
        /// </summary>
        /// <param name="pGrupo">Grupo empresarial</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pNumeroTag">Numero da TAG para consulta</param>
        /// <param name="pPlaca">Placa do veiculo</param>
        /// <param name="pCodigoCadastroFavorecido">Codigo do favorecido.CPF/CNPJ</param>
        /// <param name="pAdministradora">Administradora do PEF</param>
        [WebMethod(Description = "Operação que permite a consulta de uma TAG de pedágio eletrônico no sistema da Administradora")]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, String pCodigoCadastroFavorecido, int pAdministradora)
        {
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                // Same signature as the PEF ConsultarTagPedagio, but the result type comes from
                // the IntegracaoValePedagio namespace, so the two are different SOAP types.
                return vWs.ConsultarTagPedagio(pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastroFavorecido, pAdministradora);
            }
        }


        /// <summary>
        /// Operação que permite o pagamento do pedágio eletrônico
        /// </summary>
        /// <param name="pGrupo">Grupo empresarial</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pUnidade">Unidade</param>
        /// <param name="pDiferenciadorSequencia">Diferenciador de unidade, para as integrações sempre utilizar 0.</param>
        /// <param name="pSequencia">Sequencia do cartão</param>
        [WebMethod(Description = "Operação que permite o pagamento do pedágio eletrônico no sistema da Administradora")]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio PagarPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                // Payment is keyed by the same six values as the other vale pedágio operations.
                return vWs.PagarPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            }
        }

        /// <summary>
        /// Operação que permite importar relação de cidades da administradora
        /// </summary>
        /// <param name="pGrupo">Grupo empresarial</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pAdministradora">Administradora do PEF</param>
        [WebMethod(Description = "Operação que permite o importar relação de cidades da Administradora")]
        public DrateVio.Virtual.Types.IntegracaoValePedagio.RetornoValePedagio ImportarCidades(int pGrupo, int pEmpresa, int pAdministradora)
        {
            using (DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio vWs = new DrateVio.Virtual.Services.IntegracaoValePedagio.ValePedagio(this.GetConnection()))
            {
                // City import is scoped by group, company and administrator only.
                return vWs.ImportarCidades(pGrupo, pEmpresa, pAdministradora);
            }
        }
    }
}
