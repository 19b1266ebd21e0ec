/*
 * Publishes risk management operations in three groups. One sends, cancels, queries and prints
 * risk management records and pre-records; one registers and researches drivers, vehicles and
 * routes; one imports auxiliary tables for a risk manager. The first two groups create a Viagem
 * bound to a connection at construction, while imports create a parameterless TabelasAuxiliares
 * and pass the connection into each call. Every method loads the "solrira" connection, sets it as
 * Generico's default, and returns the service result unchanged. Nothing is caught, so exceptions
 * reach callers as SOAP faults.
 */
using System;
using System.Web;
using System.Web.Services;
using System.ComponentModel;
using DrateVio.Virtual.Services.SolriRa;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for SolriRa
    /// </summary>
    [WebService(Namespace = "DrateVio")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class SolriRa : System.Web.Services.WebService
    {
        /// <summary>
        /// Each web method calls this once, loading a fresh connection and setting it as Generico's
        /// default. The class has no fields, so nothing from an earlier request is reused here.
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            PelvivioConnection lConnection = PelvivioConnectionBase.LoadFromConfigOrDefault("solrira", "SolriRa\\Log");
            DrateVio.Virtual.BLL.Generico.SetDefaultConnection(lConnection);
            return lConnection;
        }

        #region Métodos de manutenção do gerenciamento de riscos

        /// <summary>
        /// Identifies the risk management record by its sequence number alone. Unlike the driver
        /// and import methods, no group or company is passed.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio EnviarGerenciamentoRisco(Int64 pSequenciaGR)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSDrateVio result = lViagem.EnviarGerenciamentoRisco(pSequenciaGR);
            return result;
        }

        /// <summary>
        /// The justification text goes to Viagem unchanged; any check on an empty or null
        /// justification is left to Viagem.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio CancelarGerenciamentoRisco(Int64 pSequenciaGR, String pJustificativa)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSDrateVio result = lViagem.CancelarGerenciamentoRisco(pSequenciaGR, pJustificativa);
            return result;
        }

        /// <summary>
        /// Uses the same sequence key as the send and cancel calls, so a client queries status with
        /// the number it sent.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio ConsultarStatusGerenciamentoRisco(Int64 pSequenciaGR)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSDrateVio result = lViagem.ConsultarStatusGerenciamentoRisco(pSequenciaGR);
            return result;
        }

        /// <summary>
        /// Pre-records use a separate pID key rather than the sequence number used by the risk
        /// management calls above.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio EnviarPreGerenciamentoRisco(Int64 pID)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSDrateVio result = lViagem.EnviarPreGerenciamentoRisco(pID);
            return result;
        }

        /// <summary>
        /// Takes only pID, so unlike CancelarGerenciamentoRisco no justification is sent.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio CancelarPreGerenciamentoRisco(Int64 pID)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSDrateVio result = lViagem.CancelarPreGerenciamentoRisco(pID);
            return result;
        }

        /// <summary>
        /// Returns RetornoWSDocumento instead of RetornoWSDrateVio, for the record with the given
        /// sequence.
        /// </summary>
        [WebMethod]
        public RetornoWSDocumento DownloadImpressaoGerenciamentoRisco(Int64 pSequenciaGR)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSDocumento result = lViagem.DownloadImpressaoGerenciamentoRisco(pSequenciaGR);
            return result;
        }
        #endregion

        #region Métodos de pesquisa de motorista/veículo

        /// <summary>
        /// From here on, methods take group, company, risk manager ID (pIdGR) and user code. The
        /// driver is identified by the single string pCnpjCpfCodigo.
        /// </summary>
        [WebMethod]
        public RetornoWSMotorista CadastrarMotorista(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGR, String pCnpjCpfCodigo, Int32 pCodigoUsuario)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSMotorista result = lViagem.CadastrarMotorista(pGrupo, pEmpresa, pIdGR, pCnpjCpfCodigo, pCodigoUsuario);
            return result;
        }

        /// <summary>
        /// Mirrors CadastrarMotorista, with the vehicle plate in place of the driver identifier,
        /// and returns RetornoWSVeiculo.
        /// </summary>
        [WebMethod]
        public RetornoWSVeiculo CadastrarVeiculo(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGR, String pPlaca, Int32 pCodigoUsuario)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSVeiculo result = lViagem.CadastrarVeiculo(pGrupo, pEmpresa, pIdGR, pPlaca, pCodigoUsuario);
            return result;
        }

        /// <summary>
        /// The route is given by the Int32 pTrajeto, and the result is a RetornoWSRota.
        /// </summary>
        [WebMethod]
        public RetornoWSRota CadastrarRota(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGR, Int32 pTrajeto, Int32 pCodigoUsuario)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSRota result = lViagem.CadastrarRota(pGrupo, pEmpresa, pIdGR, pTrajeto, pCodigoUsuario);
            return result;
        }

        /// <summary>
        /// Takes the same arguments as CadastrarMotorista and ConsultarResultadoPesquisaMotorista;
        /// only the Viagem method called differs.
        /// </summary>
        [WebMethod]
        public RetornoWSMotorista PesquisarMotorista(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGR, String pCnpjCpfCodigo, Int32 pCodigoUsuario)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSMotorista result = lViagem.PesquisarMotorista(pGrupo, pEmpresa, pIdGR, pCnpjCpfCodigo, pCodigoUsuario);
            return result;
        }

        /// <summary>
        /// Vehicle counterpart of PesquisarMotorista, keyed by plate.
        /// </summary>
        [WebMethod]
        public RetornoWSVeiculo PesquisarVeiculo(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGR, String pPlaca, Int32 pCodigoUsuario)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSVeiculo result = lViagem.PesquisarVeiculo(pGrupo, pEmpresa, pIdGR, pPlaca, pCodigoUsuario);
            return result;
        }

        /// <summary>
        /// Reads a driver research result through its own Viagem call. It repeats the group,
        /// company, manager, identifier and user values; it does not take an ID returned by
        /// PesquisarMotorista.
        /// </summary>
        [WebMethod]
        public RetornoWSMotorista ConsultarResultadoPesquisaMotorista(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGR, String pCnpjCpfCodigo, Int32 pCodigoUsuario)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSMotorista result = lViagem.ConsultarResultadoPesquisaMotorista(pGrupo, pEmpresa, pIdGR, pCnpjCpfCodigo, pCodigoUsuario);
            return result;
        }

        /// <summary>
        /// Vehicle counterpart of ConsultarResultadoPesquisaMotorista, keyed by plate.
        /// </summary>
        [WebMethod]
        public RetornoWSVeiculo ConsultarResultadoPesquisaVeiculo(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGR, String pPlaca, Int32 pCodigoUsuario)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSVeiculo result = lViagem.ConsultarResultadoPesquisaVeiculo(pGrupo, pEmpresa, pIdGR, pPlaca, pCodigoUsuario);
            return result;
        }

        /// <summary>
        /// Here the risk manager parameter is named pIdGerenciadoraRisco, not pIdGR, and the
        /// research is identified by pCodigoPesquisaConsulta. ASMX uses parameter names as SOAP
        /// element names, so clients must send these exact names.
        /// </summary>
        [WebMethod]
        public RetornoWSDocumento DownloadImpressaoDocumentoPesquisa(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco, String pCodigoPesquisaConsulta, Int32 pCodigoUsuario)
        {
            Viagem lViagem = new Viagem(GetConnection());

            RetornoWSDocumento result = lViagem.DownloadImpressaoDocumentoPesquisa(pGrupo, pEmpresa, pIdGerenciadoraRisco, pCodigoPesquisaConsulta, pCodigoUsuario);
            return result;
        }

        #endregion

        #region Métodos de importação de tabelas auxiliares

        /// <summary>
        /// Imports take group, company and risk manager ID and return RetornoWSDrateVio.
        /// TabelasAuxiliares is created without a connection, and the connection is passed into
        /// each import call instead.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio ImportarPaises(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            // GetConnection is evaluated as an argument on the next line, after this constructor
            // has run. The Generico default is therefore set only once TabelasAuxiliares already
            // exists.
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            // The result is returned untouched, so success must be read from it; a thrown
            // exception arrives as a SOAP fault instead.
            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarPaises(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarModelos(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarModelos(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarTiposVeiculos(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarTiposVeiculos(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarCores(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarCores(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarTipoCarroceria(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarTipoCarroceria(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarCidades(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarCidades(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarEmpresasRastreamento(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarEmpresasRastreamento(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        /// <summary>
        /// A separate call from both ImportarEmpresasRastreamento and ImportarModelos; nothing here
        /// runs them together.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio ImportarEmpresasRastreamentoModelo(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarEmpresasRastreamentoModelo(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        /// <summary>
        /// This class imposes no order between ImportarUF, ImportarCidades or any other import. A
        /// client that needs one table before another must call them in that order.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio ImportarUF(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarUF(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        /// <summary>
        /// Takes no route argument, unlike CadastrarRota, which names one pTrajeto.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio ImportarRotas(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarRotas(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarProdutos(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarProdutos(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarOrgaoEmissorRG(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarOrgaoEmissorRG(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarMarcas(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarMarcas(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarEstadoCivil(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarEstadoCivil(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarTipoSituacaoResidencia(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarTipoSituacaoResidencia(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarTipoRelacionamento(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarTipoRelacionamento(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarFiliais(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarFiliais(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        /// <summary>
        /// Imports take no pCodigoUsuario, unlike the driver, vehicle and route methods.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio ImportarPerfilSeguranca(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarPerfilSeguranca(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarTipoOperacao(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarTipoOperacao(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarApolice(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRisco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarApolice(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRisco);
            return result;
        }

        [WebMethod]
        public RetornoWSDrateVio ImportarTipoEndereco(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRIsco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarTipoEndereco(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRIsco);
            return result;
        }

        /// <summary>
        /// Last of the imports; it follows the same pattern, with a fresh connection passed into
        /// the call and the result returned as is.
        /// </summary>
        [WebMethod]
        public RetornoWSDrateVio ImportarMoeda(Int32 pGrupo, Int32 pEmpresa, Int32 pIdGerenciadoraRIsco)
        {
            TabelasAuxiliares lTabelasAuxiliares = new TabelasAuxiliares();

            RetornoWSDrateVio result = lTabelasAuxiliares.ImportarMoeda(GetConnection(), pGrupo, pEmpresa, pIdGerenciadoraRIsco);
            return result;
        }


        #endregion
    }
}
