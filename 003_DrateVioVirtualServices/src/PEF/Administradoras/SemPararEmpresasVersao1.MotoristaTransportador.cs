/*
 * Registers a freight contract's driver, and a transporter, with the SemPararEmpresas
 * administrator's web service through the Rodocred client, and builds the request body for
 * registering a vehicle. ManterMotorista and ManterTransportador follow the same path: load the
 * contract when none is passed, authenticate, build the request, call the service, reduce the
 * response to one message, store the serialized request and response, then map that message to
 * Integrado or ERRO. The transporter and vehicle requests are filled from Cadastro,
 * Cadastro_Cartao, Veiculo and OrgaoExpedidorIdentidade rows read over pelvivioConnection. Both
 * public methods set the process-wide TLS setting before each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.BLL.PEF;
using Types = DrateVio.Virtual.Types;
using WsSemPararEmpresasSpp = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class SemPararEmpresasVersao1 : BaseObject
    {
        /// <summary>
        /// Returns the outcome of one driver registration for contract pSequenciaPEF. Failures
        /// inside the try come back as a result with SituacaoEnvio ERRO instead of as exceptions.
        /// </summary>
        public RetornoWSDrateVio ManterMotorista(long pSequenciaPEF, Types.PEF.PEF pPef = null)
        {
            // A caller that already holds the contract can pass it to skip this reload. The load
            // runs outside the try, so a failure here reaches the caller as an exception.
            if (pPef == null)
                pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);

            // The result carries the contract keys from the start, so it can be matched to its
            // contract even when it reports an error.
            var retorno = new RetornoWSDrateVio(true);
            retorno.GrupoPEF = pPef.Grupo;
            retorno.EmpresaPEF = pPef.Empresa;
            retorno.SequenciaPEF = pPef.SequenciaPEF;

            try
            {
                // Authentication uses the contract's administrator. An ERRO result is returned as
                // it is, so the caller gets the authentication message and not one built here.
                var retAuth = this.AutenticarCliente(pSequenciaPEF, (int)pPef.Administradora);

                //Verifica se está autenticado
                if (retAuth.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.ERRO)
                {
                    return retAuth;
                }

                var envio = GerarXMLManterMotorista(pPef);
                ManterMotoristaResponse retorno1;
                using (var ws = new Rodocred())
                {
                    // The proxy and URL come from this instance's configuration. The TLS 1.2
                    // setting is assigned on the static ServicePointManager, so it applies to
                    // every later connection in the process, not only to this client.
                    ws.Proxy = Network.CreateWebProxy(this.proxy);
                    ws.Url = this.Configuracao.UrlWebService;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    retorno1 = ws.ManterMotorista(envio);
                }
                // Turns the response into one message, plus serialized copies of the request and
                // the response that are stored below.
                var retorno2 = this.ProcessarRetornoManterMotorista(envio, retorno1);

                // Archiving the exchange is best effort: any failure while recording it is
                // ignored, so the integration result still reaches the caller. The archive row is
                // keyed by the driver's code.
                try
                {
                    if (retorno2.ArquivoRetorno != null)
                    {
                        PagamentoEletronicoFrete_Arquivo.Gravar(this.pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, retorno2.AdministradoraPEF, TipoProcessamento.ManterMotorista, pPef.Motorista.Codigo, retorno2.ArquivoEnvio, retorno2.ArquivoRetorno, true);
                    }
                }
                catch { }
                // The same request and response are also kept under the operation name and the
                // contract sequence.
                SaveXml("ManterMotorista", pSequenciaPEF.ToString(), retorno2.ArquivoEnvio, retorno2.ArquivoRetorno);

                // Only the first message decides the status. ProcessarRetornoManterMotorista adds
                // exactly one, so its Sucesso gives Integrado and its Aviso gives ERRO.
                if (retorno2.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                {
                    retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Integrado;
                }
                else
                {
                    retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ERRO;
                }
                // Descriptions are appended with no separator between them.
                retorno2.Mensagens.ForEach(x =>
                {
                    retorno.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                // CodigoSituacaoDrateVio 1 is set only on this exception path. A service-reported
                // ERRO leaves it unchanged, which tells the two cases apart.
                retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ERRO;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                try
                {
                    // The error text is stored with a prefix: a message "X" is stored as
                    // "DRATEVIO: X". A failure while storing it is ignored so the log writes below
                    // still run.
                    PagamentoEletronicoFrete_Retorno.Gravar(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, TipoProcessamento.ManterMotorista, String.Format("DRATEVIO: {0}", retorno.MensagemCompleta));
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// Reduces the response to one MensagemRetorno. A top-level exception fills the code and
        /// description first. When the top-level status is Sucesso and Motoristas is present, only
        /// the first driver is read, and its exception, if any, overwrites those fields. Tipo is
        /// Sucesso only when both the top-level status and the first driver's status are Sucesso;
        /// every other case gives Aviso. Example: a top-level Sucesso with a failed driver status
        /// gives Aviso carrying the driver's exception text.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterMotorista(ManterMotoristaRequest pEnvio, ManterMotoristaResponse pRetorno)
        {
            var retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemPararEmpresas);

            var retornoMensagem = new MensagemRetorno();
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                retornoMensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                retornoMensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }
            //Se sucesso
            if (pRetorno.RetornoMensagem.StatusRetorno == StatusRetornoType.Sucesso && pRetorno.Motoristas != null)
            {
                var motorista = pRetorno.Motoristas.FirstOrDefault();
                if (motorista.Excecao != null)
                {
                    retornoMensagem.CodigoErroAdministradora = motorista.Excecao.CodigoExcecao;
                    retornoMensagem.Descricao = motorista.Excecao.MensagemExcecao;
                }

                if (motorista.StatusRetorno == ManterMotoristaResponseMotoristasStatusRetorno.Sucesso)
                {
                    retornoMensagem.Tipo = TipoMensagemRetorno.Sucesso;
                }
                else
                {
                    retornoMensagem.Tipo = TipoMensagemRetorno.Aviso;
                }
            }
            else
            {
                retornoMensagem.Tipo = TipoMensagemRetorno.Aviso;
            }
            retornoWS.Mensagens.Add(retornoMensagem);
            // The service URL is serialized along with both documents, so each stored copy records
            // which endpoint was called.
            var infos = new[] {
                "URL Web Service: " + this.Configuracao.UrlWebService
            };
            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, infos);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, infos);

            retornoWS.TagRetorno = null;
            return retornoWS;
        }

        /// <summary>
        /// Builds an inclusion (INC) request with integration version "1.00" and no responsible
        /// client id. The transporter list is filled from the Cadastro row for pCnpjCpfCodigo.
        /// </summary>
        private ManterTransportadorRequest GerarXMLManterTransportador(string pCnpjCpfCodigo)
        {
            ManterTransportadorRequest result = new ManterTransportadorRequest
            {
                IdentificacaoIntegracao = this.IdentificacaoIntegracao("1.00"),
                Operacao = TipoOperacaoType.INC,
                IdClienteResponsavelSpecified = false,
                ListaTransportador = ManterTransportadorRequestListaTransportador(pCnpjCpfCodigo)
            };
            return result;
        }

        private ManterTransportadorRequestListaTransportador ManterTransportadorRequestListaTransportador(string pCnpjCpfCodigo)
        {
            // Both ANTT validation flags are set to true on every request.
            ManterTransportadorRequestListaTransportador result = new ManterTransportadorRequestListaTransportador
            {
                ValidaFrotaANTT = true,
                ValidaTransportadorANTT = true,
                DadosTransportador = DadosTransportador(pCnpjCpfCodigo).ToArray()
            };
            return result;
        }

        /// <summary>
        /// Always returns a one-element list. When no Cadastro row exists, that element is an empty
        /// DadosTransportadorType and the request is still sent.
        /// </summary>
        private List<DadosTransportadorType> DadosTransportador(string pCnpjCpfCodigo)
        {
            var retorno = new List<DadosTransportadorType>();
            var DadosTransportador = new DadosTransportadorType();
            var cadBLL = new BLL.Cadastro(this.pelvivioConnection);
            var cad = cadBLL.Select(pCnpjCpfCodigo);
            if (cad.HasRow)
            {

                DadosTransportador.Transportador = DadosTransportadorTypeTransportador(cad);
                // Tipo selects the transporter kind. Tipo 2 with Classificacao 2 gives CTC, Tipo 2
                // otherwise gives ETC, and every other Tipo, including values other than 1, gives
                // TAC.
                if (cad.Classificacao == 2 && cad.Tipo == 2)
                {
                    DadosTransportador.TipoTransportador = TipoTransportadorType.CTC;
                }
                else if (cad.Tipo == 2)
                {
                    DadosTransportador.TipoTransportador = TipoTransportadorType.ETC;
                }
                else
                {
                    DadosTransportador.TipoTransportador = TipoTransportadorType.TAC;
                }
                DadosTransportador.Endereco = Endereco(cad);
                DadosTransportador.Contato = Contato(cad);
                // Tipo 2 fills only the PJ block and Tipo 1 only the PF block; any other Tipo
                // leaves both empty.
                if (cad.Tipo == 2)
                {
                    DadosTransportador.TransportadorPJ = TransportadorPJ(cad);
                }
                else if (cad.Tipo == 1)
                {
                    DadosTransportador.TransportadorPF = TransportadorPF(cad);
                }

                var cadCartaoBLL = new BLL.Cadastro_Cartao(this.pelvivioConnection);
                var cadCatoes = cadCartaoBLL.Select(pCnpjCpfCodigo);
                // A card qualifies only if it belongs to SemPararEmpresas, has Padrao 1 and
                // AtivoInativo 1, and has Utilizacao 1 or 2. If several match, the first one in
                // the list returned by Select wins. If none match, NumeroCartao stays unset.
                Types.Cadastro_Cartao cadCartao = cadCatoes.Where(x => x.Administradora == (int)Types.PEF.Enums.Adiministradora.SemPararEmpresas && x.Padrao == 1 && x.AtivoInativo == 1 && new List<int>() { 1, 2 }.Contains(x.Utilizacao)).FirstOrDefault();

                if (cadCartao != null)
                {
                    DadosTransportador.NumeroCartao = cadCartao.Numero;
                }
            }
            retorno.Add(DadosTransportador);
            return retorno;
        }

        /// <summary>
        /// Copies the document code, RazaoSocial and RNTRC number without change.
        /// </summary>
        private DadosTransportadorTypeTransportador DadosTransportadorTypeTransportador(Types.Cadastro pCad)
        {
            var result = new DadosTransportadorTypeTransportador
            {
                CNPJCPFTransportador = pCad.Codigo,
                NomeTransportador = pCad.RazaoSocial,
                RNTRC = pCad.NumeroRntrc
            };

            return result;
        }

        /// <summary>
        /// Empty, null or the exact text "ISENTO" is sent as "0", and any other value passes
        /// through. So "ISENTO" becomes "0" while "12345" stays "12345". The comparison is
        /// case-sensitive, so "isento" passes through unchanged.
        /// </summary>
        private TransportadorPJType TransportadorPJ(Types.Cadastro pCad)
        {
            var result = new TransportadorPJType();
            if (String.IsNullOrEmpty(pCad.InscricaoMunicipal) || pCad.InscricaoMunicipal == "ISENTO")
            {
                result.InscricaoMunicipal = "0";
            }
            else
            {
                result.InscricaoMunicipal = pCad.InscricaoMunicipal;
            }

            if (String.IsNullOrEmpty(pCad.InscricaoEstadual) || pCad.InscricaoEstadual == "ISENTO")
            {
                result.InscricaoEstadual = "0";
            }
            else
            {
                result.InscricaoEstadual = pCad.InscricaoEstadual;
            }
            return result;
        }

        private TransportadorPFType TransportadorPF(Types.Cadastro pCad)
        {
            var result = new TransportadorPFType();
            // Optional values are copied only when present; otherwise the service fields keep
            // their defaults.
            if (pCad.DtNascimento.HasValue) result.DataNascimento = pCad.DtNascimento.Value;
            result.Identidade = pCad.Identidade;
            // The issuing body is sent as the Descricao of the OrgaoExpedidorIdentidade row. A
            // missing id or a missing row leaves OrgaoExpedidor unset.
            if (pCad.IdOrgaoExpedidorIdentidade.HasValue)
            {
                var obcBLL = new BLL.OrgaoExpedidorIdentidade(this.pelvivioConnection);
                var obc = obcBLL.Select(pCad.IdOrgaoExpedidorIdentidade.Value);
                if (obc.HasRow)
                {
                    result.OrgaoExpedidor = obc.Descricao;
                }
            }
            // Sexo 1 maps to M and 2 to F. Any other value leaves SexoSpecified false, so
            // XmlSerializer omits the element from the request.
            result.SexoSpecified = false;
            if (pCad.Sexo == 1)
            {
                result.Sexo = TransportadorPFTypeSexo.M;
                result.SexoSpecified = true;
            }
            else if (pCad.Sexo == 2)
            {
                result.Sexo = TransportadorPFTypeSexo.F;
                result.SexoSpecified = true;
            }

            result.NomeMae = pCad.NomeMae;
            return result;
        }

        private ContatoType Contato(Types.Cadastro pCad)
        {
            var result = new ContatoType();
            // The contact kind depends only on the length of Codigo: an 11-character code gives R,
            // and any other length gives C.
            if (pCad.Codigo.Length == 11)
            {
                result.TipoContato = ContatoTypeTipoContato.R;
            }
            else
            {
                result.TipoContato = ContatoTypeTipoContato.C;
            }
            // NomeFantasia is preferred, with RazaoSocial as the fallback when it is empty.
            if (!String.IsNullOrEmpty(pCad.NomeFantasia))
            {
                result.Nome = pCad.NomeFantasia;
            }
            else
            {
                result.Nome = pCad.RazaoSocial;
            }
            // The phone is the area code joined to the number, so "11" and "22223333" give
            // "1122223333". Without an area code only the number is sent.
            if (!String.IsNullOrEmpty(pCad.DddFone) && !String.IsNullOrEmpty(pCad.FoneSemDdd))
            {
                result.Telefone = pCad.DddFone + pCad.FoneSemDdd;
            }
            else
            {
                result.Telefone = pCad.FoneSemDdd;
            }
            // The mobile number follows the same rule as the phone.
            if (!String.IsNullOrEmpty(pCad.DddCelular) && !String.IsNullOrEmpty(pCad.CelularSemDdd))
            {
                result.Celular = pCad.DddCelular + pCad.CelularSemDdd;
            }
            else
            {
                result.Celular = pCad.CelularSemDdd;
            }
            result.Email = pCad.Email;
            return result;
        }

        /// <summary>
        /// Same flow as ManterMotorista, but the request is built from the Cadastro for
        /// pCnpjCpfCodigo and not from the contract. That code also keys the archived exchange,
        /// while pef supplies only the contract keys and the administrator.
        /// </summary>
        public RetornoWSDrateVio ManterTransportador(long pSequenciaPEF, string pCnpjCpfCodigo, Types.PEF.PEF pef = null)
        {
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);

            var retorno = new RetornoWSDrateVio(true);
            retorno.GrupoPEF = pef.Grupo;
            retorno.EmpresaPEF = pef.Empresa;
            retorno.SequenciaPEF = pef.SequenciaPEF;

            try
            {
                var retAuth = this.AutenticarCliente(pSequenciaPEF, (int)pef.Administradora);

                //Verifica se está autenticado
                if (retAuth.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.ERRO)
                {
                    return retAuth;
                }

                var envio = GerarXMLManterTransportador(pCnpjCpfCodigo);
                ManterTransportadorResponse retorno1 = null;
                using (var ws = new Rodocred())
                {
                    ws.Proxy = Network.CreateWebProxy(this.proxy);
                    ws.Url = this.Configuracao.UrlWebService;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    retorno1 = ws.ManterTransportador(envio);
                }
                var retorno2 = this.ProcessarRetornoManterTransportador(envio, retorno1);

                try
                {
                    if (retorno2.ArquivoRetorno != null)
                    {
                        PagamentoEletronicoFrete_Arquivo.Gravar(this.pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, retorno2.AdministradoraPEF, TipoProcessamento.ManterTransportador, pCnpjCpfCodigo, retorno2.ArquivoEnvio, retorno2.ArquivoRetorno, true);
                    }
                }
                catch { }
                SaveXml("ManterTransportador", pSequenciaPEF.ToString(), retorno2.ArquivoEnvio, retorno2.ArquivoRetorno);

                if (retorno2.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                {
                    retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.Integrado;
                }
                else
                {
                    retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ERRO;
                }
                retorno2.Mensagens.ForEach(x =>
                {
                    retorno.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = Types.PEF.Enums.SituacaoEnvio.ERRO;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, TipoProcessamento.ManterTransportador, String.Format("DRATEVIO: {0}", retorno.MensagemCompleta));
                }
                catch { }
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
            return retorno;
        }

        /// <summary>
        /// Same reduction as ProcessarRetornoManterMotorista, reading the first element of
        /// TranportadorRetorno in place of Motoristas.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterTransportador(ManterTransportadorRequest pEnvio, ManterTransportadorResponse pRetorno)
        {
            var retornoWS = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemPararEmpresas);

            var retornoMensagem = new MensagemRetorno();
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                retornoMensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                retornoMensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == StatusRetornoType.Sucesso && pRetorno.TranportadorRetorno != null)
            {
                var transportadorRetorno = pRetorno.TranportadorRetorno.FirstOrDefault();
                if (transportadorRetorno.Excecao != null)
                {
                    retornoMensagem.CodigoErroAdministradora = transportadorRetorno.Excecao.CodigoExcecao;
                    retornoMensagem.Descricao = transportadorRetorno.Excecao.MensagemExcecao;
                }
                if (transportadorRetorno.StatusRetorno == ManterTransportadorResponseTranportadorRetornoStatusRetorno.Sucesso)
                {
                    retornoMensagem.Tipo = TipoMensagemRetorno.Sucesso;
                }
                else
                {
                    retornoMensagem.Tipo = TipoMensagemRetorno.Aviso;
                }
            }
            else
            {
                retornoMensagem.Tipo = TipoMensagemRetorno.Aviso;
            }
            retornoWS.Mensagens.Add(retornoMensagem);
            var infos = new[] {
                "URL Web Service: " + this.Configuracao.UrlWebService
            };
            retornoWS.ArquivoEnvio = Serializacao.Serialize(pEnvio, infos);
            retornoWS.ArquivoRetorno = Serializacao.Serialize(pRetorno, infos);

            retornoWS.TagRetorno = null;
            return retornoWS;
        }

        /// <summary>
        /// Builds a vehicle inclusion request with integration version "1.02". When the plate has
        /// no Veiculo row, the request carries only these header fields.
        /// </summary>
        private ManterVeiculoRequest GerarXMLManterVeiculo(string pPlacaVeiculo)
        {
            ManterVeiculoRequest result = new ManterVeiculoRequest();
            result.IdentificacaoIntegracao = this.IdentificacaoIntegracao("1.02");
            result.Operacao = TipoOperacaoType.INC;
            result.IdClienteResponsavelSpecified = false;

            var veiFBBLL = new BLL.Veiculo(this.pelvivioConnection);
            var veiF = veiFBBLL.Select(pPlacaVeiculo);
            if (veiF.HasRow)
            {
                //Retorna transportador
                var cadBLL = new BLL.Cadastro(this.pelvivioConnection);
                var cad = cadBLL.Select(veiF.Proprietario);
                if (cad.HasRow)
                {
                    // The transporter is the Cadastro of the vehicle's Proprietario and is set
                    // only when that row exists. The vehicle list below receives that Cadastro
                    // whether or not it has a row.
                    result.Transportador = ManterVeiculoRequestTransportador(cad);
                }
                result.ListaVeiculos = ManterVeiculoRequestListaVeiculos(veiF, cad);
            }
            return result;
        }

        /// <summary>
        /// Copies the same three fields as DadosTransportadorTypeTransportador into the vehicle
        /// request's own transporter type.
        /// </summary>
        private ManterVeiculoRequestTransportador ManterVeiculoRequestTransportador(Types.Cadastro pCadastro)
        {
            var result = new ManterVeiculoRequestTransportador();
            result.CNPJCPFTransportador = pCadastro.Codigo;
            result.NomeTransportador = pCadastro.RazaoSocial;
            result.RNTRC = pCadastro.NumeroRntrc;
            return result;
        }
    }
}
