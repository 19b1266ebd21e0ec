/*
 * Entry point for the Target freight-payment integration: a constructor loads the payment record
 * and/or the integration configuration with its web-service URL, and each operation is forwarded
 * to a versioned ITarget created lazily from Configuracao.Versao. Registration is chained with a
 * declaration, and both throw when the versioned result reports failure, while the other
 * operations return that result unchanged. Static helpers convert marital-status and
 * operation-status values for Target, reduce phone numbers to digits, archive request/response XML
 * and force TLS 1.2.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using System.Xml;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF;
using System.Net;
using DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao2;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target
{
    public class Target : ITarget
    {

        /// <summary>
        /// Its integer value is the last key when configuration is loaded by group and company
        /// alone.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.Enums.Adiministradora administradoraPEF = DrateVio.Virtual.Types.PEF.Enums.Adiministradora.Target;

        private PelvivioConnection conexao;
        private int grupo;
        private int empresa;
        private long sequenciaPef;
        private ITarget targetVersion;

        /// <summary>
        /// Built on first access and then reused, so it receives the Configuracao and Pef current
        /// at that moment; the reload of Pef in CadastrarAtualizarOperacaoTransporte does not
        /// rebuild it.
        /// </summary>
        private ITarget TargetVersion
        {
            get
            {
                if(targetVersion == null)
                {
                    targetVersion = GetTargetVersion();
                }

                return targetVersion;
            }
        }
        /// <summary>
        /// Only version "2" is accepted and any other value, null included, throws here, so a bad
        /// version surfaces at the first operation rather than at construction.
        /// </summary>
        private ITarget GetTargetVersion()
        {
            string versao = this.Configuracao.Versao;
            if (versao == "2")
            {

                return new Services.PEF.Administradoras.Target.Versao2.Target(conexao, Configuracao, Pef);
            }

            throw new Exception("Versão " + Configuracao.Versao + " não homologada para a administradora Target.");
        }

        private DrateVio.Virtual.Types.ConfiguracaoIntegracaoAdministradora Configuracao { get; set; }

        private DrateVio.Virtual.Types.PEF.PEF Pef { get; set; }

        private void CarregarConfiguracao(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Configuracao = DrateVio.Virtual.BLL.PEF.Configuracao.Carregar(conexao, pef.Grupo, pef.Empresa, pef.SequenciaPEF);
        }

        private void CarregarConfiguracao(int pGrupo, int pEmpresa)
        {
            Configuracao = DrateVio.Virtual.BLL.PEF.Configuracao.Carregar(conexao, pGrupo, pEmpresa, (int)this.administradoraPEF);
        }

        /// <summary>
        /// Loads the payment record first and throws if none exists, since configuration is keyed
        /// on its group, company and sequence; the sending URL for Target's configured emission
        /// environment is stored on the Configuracao later handed to the versioned implementation.
        /// </summary>
        public Target(PelvivioConnection conexao, int pGrupo, int pEmpresa, long pSequenciaPef)
        {
            this.conexao = conexao;
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            this.sequenciaPef = pSequenciaPef;
            this.Pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(conexao, pGrupo, pEmpresa, pSequenciaPef);
            if (Pef == null)
            {
                throw new Exception(String.Format("Não foi possível encontrar um registro de Pagamento Eletronico de Frete no Grupo: {0}, Empresa: {1} e com a Sequencia: {2}.", pGrupo, pEmpresa, pSequenciaPef));
            }
            CarregarConfiguracao(Pef);
            Configuracao.UrlWebService = DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(conexao, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.Target, Configuracao.AmbienteEmissao, Operacao.Envio);
        }

        /// <summary>
        /// Loads configuration by group and company only; Pef stays null, so the versioned
        /// implementation receives a null Pef, and CadastrarAtualizarOperacaoTransporte, which
        /// reads Pef, needs the other constructor.
        /// </summary>
        public Target(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            conexao = pConexao;
            grupo = pGrupo;
            empresa = pEmpresa;
            CarregarConfiguracao(pGrupo, pEmpresa);
            Configuracao.UrlWebService = DrateVio.Virtual.BLL.PEF.ContratoFrete.PegaUrlWebService(conexao, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.Target, Configuracao.AmbienteEmissao, Operacao.Envio);
        }


        /// <summary>
        /// Declaration is attempted only after a successful registration, and a failure in either
        /// step becomes an exception with the versioned result's full message, so a returned value
        /// is always a successful declaration.
        /// </summary>
        public RetornoWSDrateVio CadastrarAtualizarOperacaoTransporte()
        {
            RetornoWSDrateVio oRetorno = TargetVersion.CadastrarAtualizarOperacaoTransporte();
            
            if (!oRetorno.Sucesso)
            {
                throw new Exception("Erro ao Cadastrar/Atualizar uma Operação de Transporte: " + oRetorno.MensagemCompleta + ".");
            }

            // Reloads the record before reading IDViagemAdministradora, so the declaration sees
            // the record as it stands after registration.
            Pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(conexao, this.Pef.Grupo, this.Pef.Empresa, this.Pef.SequenciaPEF);

            oRetorno = DeclararOperacaoTransporte(Pef.IDViagemAdministradora);



            return oRetorno;
        }

        /// <summary>
        /// This and the other plain forwarding operations return a failed result as is, unlike
        /// registration and declaration, which throw.
        /// </summary>
        public RetornoWSDrateVio CancelarOperacaoTransporte(string motivocancelamento)
        {
            
            return TargetVersion.CancelarOperacaoTransporte(motivocancelamento);
        }

        public RetornoWSDrateVio EncerrarOperacaoTransporte()
        {
            return TargetVersion.EncerrarOperacaoTransporte();
        }

        public RetornoWSDrateVio BuscarOperacaoTransporte()
        {
            return TargetVersion.BuscarOperacaoTransporte();
        }

        public RetornoWSDrateVio AssociarSubstituirCartao(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo, String pNumeroCartao)
        {
            return TargetVersion.AssociarSubstituirCartao(pGrupo, pEmpresa, pAdministradoraPEF, pCnpjCpfCodigo, pNumeroCartao);
        }

        public RetornoWSDrateVio ConsultarCartaoFavorecido(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo)
        {
            return TargetVersion.ConsultarCartaoFavorecido(pGrupo, pEmpresa, pAdministradoraPEF, pCnpjCpfCodigo);

        }

        /// <summary>
        /// Maps internal marital-status codes 1 to 6 onto Target's code strings, e.g. 4 gives "3";
        /// any other value, such as 0 or 7, gives "0".
        /// </summary>
        public static string ObtemEstadoCivilTarget(int estadoCivil)
        {
            switch (estadoCivil)
            {
                case 1:
                    return "2";
                case 2:
                    return "6";
                case 3:
                    return "5";
                case 4:
                    return "3";
                case 5:
                    return "1";
                case 6:
                    return "4";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on Target's status text. Several texts share a state:
        /// "Encerrada", "Finalizada" and "Pendente" all give Encerrada, and each "Sem ANTT" text
        /// matches its plain counterpart. Unknown text and null fall through to Incompleta, the
        /// same as "Aguardando Contingência".
        /// </summary>
        public static int ConverteSituacaoTarget(String statusOperacao)
        {
            switch (statusOperacao)
            {
                case "Em Preenchimento":
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.EmPreenchimento;
                case "Declarada":
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.DeclaradaITP;

                case "Encerrada":
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.Encerrada;

                case "Finalizada":
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.Encerrada;

                case "Pendente":
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.Encerrada;

                case "Aguardando Contingência":
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.Incompleta;

                case "Cancelada":
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.Cancelada;

                case "Declarada Sem ANTT":
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.DeclaradaITP;

                case "Cancelada Sem ANTT":
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.Cancelada;

                case "Anulada":
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.Estornado;

                default:
                    return (int)DrateVio.Virtual.Types.PEF.Enums.Situacao.Incompleta;

            }
        }


        /// <summary>
        /// Writes the sent and received XML through FileSystemHelper in per-day folders under
        /// service PEF, partner Target and the given context.
        /// </summary>
        public static void SaveXml(string pContext, string pComplementoNome, System.Xml.XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            FileSystemHelper Arquivo = new FileSystemHelper();
            Arquivo.DirectoryStyle = DirectoryStyle.ByDay;
            Arquivo.ServiceName = "PEF";
            Arquivo.PartnerName = "Target";
            Arquivo.PartnerServiceName = pContext.ToString();

            Arquivo.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            Arquivo.Dispose();
        }

        /// <summary>
        /// Overwrites the process-wide setting with TLS 1.2 alone, so it applies to every later
        /// ServicePointManager connection in the application domain, not only to Target calls.
        /// </summary>
        internal static void SetSecurityProtocol()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }

        public RetornoWSDrateVio RealizarPagamentoAvulsoCartao(String comentario)
        {

            return TargetVersion.RealizarPagamentoAvulsoCartao(comentario);
        }




        /// <summary>
        /// Strips non-digits from both parts and prefixes the area code only when a local number
        /// exists, so DddFone "(11)" with FoneSemDdd "3333-4444" gives "1133334444", while an empty
        /// local number yields "" whatever the area code.
        /// </summary>
        internal static string ObtemFoneCadastro(DrateVio.Virtual.Types.Cadastro cadastro)
        {
            string strFone = "";
            if (!string.IsNullOrEmpty(cadastro.FoneSemDdd))
            {
                if (!string.IsNullOrEmpty(cadastro.DddFone))
                {
                    strFone = System.Text.RegularExpressions.Regex.Replace(cadastro.DddFone.Trim(), "[^0-9]", "");
                }
                strFone += System.Text.RegularExpressions.Regex.Replace(cadastro.FoneSemDdd.Trim(), "[^0-9]", "");
            }
            return strFone;
        }

        /// <summary>
        /// Same rule as ObtemFoneCadastro, applied to the mobile fields.
        /// </summary>
        internal static string ObtemCelularCadastro(DrateVio.Virtual.Types.Cadastro cadastro)
        {
            string strCelular = "";
            if (!string.IsNullOrEmpty(cadastro.CelularSemDdd))
            {
                if (!string.IsNullOrEmpty(cadastro.DddCelular))
                {
                    strCelular = System.Text.RegularExpressions.Regex.Replace(cadastro.DddCelular.Trim(), "[^0-9]", "");
                }
                strCelular += System.Text.RegularExpressions.Regex.Replace(cadastro.CelularSemDdd.Trim(), "[^0-9]", "");
            }
            return strCelular;
        }

        /// <summary>
        /// Turns a failed versioned result into an exception, so callers,
        /// CadastrarAtualizarOperacaoTransporte included, only receive successful declarations.
        /// </summary>
        public RetornoWSDrateVio DeclararOperacaoTransporte(string pIDOperacaoTransporte)
        {
            RetornoWSDrateVio oRetorno = TargetVersion.DeclararOperacaoTransporte(pIDOperacaoTransporte);

            if (!oRetorno.Sucesso)
            {
                throw new Exception("Erro ao Declarar uma Operação de Transporte: " + oRetorno.MensagemCompleta + ".");
            }

            return oRetorno;
        }
    }
}
