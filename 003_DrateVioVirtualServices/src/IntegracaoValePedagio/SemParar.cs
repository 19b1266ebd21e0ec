/*
 * Wraps a toll-voucher SOAP web service for one group and company, with persistence of its results
 * through the BLL and DAL classes. The constructor loads the administrator configuration, which
 * supplies the certificate serial and the login credentials. Each public operation follows the
 * same steps. It builds a client through GetClient, logs in through AutenticarUsuario unless the
 * caller passes an Identificador, and calls one remote operation. It treats any nonzero status as
 * an error and saves the response locally. ComprarViagem chains route registration, purchase,
 * receipt storage and a status refresh, and every step depends on the one before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.VALEPEDAGIO;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Ixlanor;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    public class SemParar : BaseObject
    {
        /// <summary>
        /// Certificate serial, copied once from the configuration in the constructor and read by
        /// GetClient on every call to find the client certificate.
        /// </summary>
        private string serialCertificado;
        #region Public Methods

        /// <summary>
        /// Database connection shared by every BLL and DAL object this class creates, so all reads
        /// and writes go through the same connection.
        /// </summary>
        PelvivioConnection conexao;

        /// <summary>
        /// Configuration row loaded for administrator code 172. AutenticarUsuario reads the
        /// web-service user and password from it on every login.
        /// </summary>
        AdministradoraPEF_Configuracao configuracao;
        /// <summary>
        /// The constructor reads NumeroSerialCertificadoDigitalValePedagio right after the Select,
        /// so a configuration row must exist for this group and company before any other method can
        /// run.
        /// </summary>
        public SemParar(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            conexao = pConexao;
            configuracao = BLL.AdministradoraPEF_Configuracao.Select(pConexao, 172,
                pGrupo, pEmpresa);
            serialCertificado = configuracao.NumeroSerialCertificadoDigitalValePedagio;
        }        
        /// <summary>
        /// Importa o extrato dos últimos 15 dias
        /// </summary>
        public void ImportarExtrato(int pGrupo, int pEmpresa, Identificador identificador = null)
        {
            // A new client is built on each call, so the endpoint URL and the certificate are
            // resolved again every time.
            ValePedagioClient client = GetClient(pGrupo, pEmpresa);
            // Reusing a session lets a caller chain several operations with one login. When none
            // is given, a new login is made here.
            if (identificador == null)
            {
                identificador = AutenticarUsuario(client, pGrupo, pEmpresa);
            }
            // The window runs from 15 days before now to one day after now. For example, a call at
            // 14:00 on day 20 asks for credits from 14:00 on day 5 to 14:00 on day 21, so entries
            // dated later today are still included.
            DateTime dataInicial = DateTime.Now.AddDays(-15);
            DateTime dataFinal = DateTime.Now.AddDays(1);
            ExtratoCredito[] extratoCreditos = client.obterExtratoCreditos(dataInicial, dataFinal, identificador.sessao);
            // A result with exactly one entry whose acao is null is treated the same as an empty
            // array, meaning no credits in the period.
            if (extratoCreditos.Length == 0 || (extratoCreditos.Length == 1 && extratoCreditos[0].acao == null))
            {
                // An empty period is reported as an exception even though the query succeeded, so
                // callers must catch it to tell "no data" apart from a normal run.
                throw new Exception(
                    $"Consulta realizada com sucesso sob sessão Nr {identificador.sessao}, grupo {pGrupo} e empresa {pEmpresa}, porém, para o período compreendido entre os dias {dataInicial.ToString("dd/MM/yyyy")} e " +
                    $"{dataFinal.ToString("dd/MM/yyyy")}, nenhum registro de créditos de pedágio foi localizado " +
                    $"no serviço Sem Parar.");
            }

            foreach (ExtratoCredito operacao in extratoCreditos)
            {
                bool isNew = false;

                SemParar_ExtratoOperacoes extratoOperacao = null;
                // Upsert keyed on the operation number. A lookup that finds nothing yields null,
                // the null-conditional comparison is then false, and the else branch creates a new
                // record.
                extratoOperacao = new BLL.SemParar_ExtratoOperacoes(conexao).Select(operacao.numero);
                if (extratoOperacao?.Numero == operacao.numero)
                {
                    // Existing rows only get their change timestamp, and DtInc keeps its first
                    // value. New rows get DtInc instead.
                    extratoOperacao.DtAlt = DateTime.Now;
                }
                else
                {
                    extratoOperacao = new SemParar_ExtratoOperacoes();
                    extratoOperacao.DtInc = DateTime.Now;
                    isNew = true;
                }

                // Every field is overwritten from the service response, so a later import replaces
                // whatever was stored for the same number.
                extratoOperacao.Acao = operacao.acao;
                extratoOperacao.CnpjCpfTransp = operacao.cnpjCpfTransp;
                extratoOperacao.DataCompra = operacao.dataCompra;
                extratoOperacao.DataFatura = operacao.dataFatura;
                extratoOperacao.DataFimVigencia = operacao.dataFimVigencia;
                extratoOperacao.DataInicioVigencia = operacao.dataInicioVigencia;
                extratoOperacao.DataOperacao = operacao.dataOperacao;
                extratoOperacao.DataPassagem = operacao.dataPassagem;
                extratoOperacao.Descricao = operacao.descricao;
                extratoOperacao.Fatura = operacao.fatura;
                extratoOperacao.ItemFinanceiro1 = operacao.itemFinanceiro1;
                extratoOperacao.ItemFinanceiro2 = operacao.itemFinanceiro2;
                extratoOperacao.ItemFinanceiro3 = operacao.itemFinanceiro3;
                extratoOperacao.NomeConcessionaria = operacao.nomeConcessionaria;
                extratoOperacao.NomePraca = operacao.nomePraca;
                extratoOperacao.NomeRodovia = operacao.nomeRodovia;
                extratoOperacao.NomeRota = operacao.nomeRota;
                extratoOperacao.Nometransp = operacao.nomeTransp;
                extratoOperacao.Numero = operacao.numero;
                extratoOperacao.NumeroViagem = operacao.numeroViagem;
                extratoOperacao.Placa = operacao.placa;
                extratoOperacao.SaldoDia = operacao.saldoDia;
                extratoOperacao.Status = operacao.status;
                extratoOperacao.Tag = operacao.tag;
                extratoOperacao.TipoVP = operacao.tipoVP;
                extratoOperacao.ValorOperacao = operacao.valorOperacao;

                // The isNew flag set above chooses between Insert and Update, so one row per
                // operation number is kept.
                if (isNew)
                {
                    new BLL.SemParar_ExtratoOperacoes(conexao).Insert(extratoOperacao);
                }
                else
                {
                    new BLL.SemParar_ExtratoOperacoes(conexao).Update(extratoOperacao);
                }
            }
            // Runs once after all operations are saved, so it sees the whole imported batch. If
            // any Insert or Update throws, this step is not reached.
            new DAL.SemParar_ExtratoOperacoes(conexao).ProcessaVinculoTransporte();
        }
        /// <summary>
        /// Compra a viagem do vale pedágio e grava o recibo e as praças da viagem.
        /// </summary>
        public RetornoValePedagio ComprarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
        int pDiferenciadorSequencia, int pSequencia, Identificador identificador = null)
        {
            // No fields of this object are filled in this method, and the caller receives it as
            // created. Failures are reported through exceptions instead.
            RetornoValePedagio retorno = new RetornoValePedagio();

            // The vale pedágio is located by its six-part key. A missing record stops the purchase
            // before any remote call is made.
            Types.ValePedagio valePedagio = new BLL.ValePedagio(conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade,
                pDiferenciadorSequencia, pSequencia);
            if (valePedagio == null)
            {
                throw new Exception(
                    $"Não foi possível localizar o Vale Pedágio com a chave Grupo/Empresa/Filial/Unidade/Diferenciador/Sequencia {pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}.");
            }

            // These are the praças linked to the vale pedágio locally. They still need translating
            // into the remote service's praça codes below.
            List<ValePedagio_PracaPedagio> pracasGoFast = new BLL.ValePedagio_PracaPedagio(conexao).SelectListagemByValePedagio(
                pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            if (pracasGoFast?.Count == 0)
            {
                throw new Exception("Não há nenhuma praça de pedágio vinculada ao vale pedágio.");
            }

            List<PracaPedagio_DePara> pracasPedagioDePara = new List<PracaPedagio_DePara>();
            // Each local praça is mapped through the De-Para table for administrator 172. Only the
            // first mapping found per praça is used, and the list keeps the local praça order.
            foreach (ValePedagio_PracaPedagio pracaGoFast in pracasGoFast)
            {
                List<PracaPedagio_DePara> pracasPedagioGoFast =
                    new BLL.PracaPedagio_DePara(conexao).SelectByPraca(172,
                    pracaGoFast.idpRacaPedagio);
                pracasPedagioDePara.Add(pracasPedagioGoFast.FirstOrDefault());
            }

            if (pracasPedagioDePara != null && pracasPedagioDePara.Count() == 0)
            {
                throw new Exception(
                    $"Não há nenhuma praça de pedágio no Vale Pedágio com De-Para para a administradora {172}.");
            }

            // The client and login come only after all local checks pass, so a missing vale or
            // missing praças never opens a remote session.
            ValePedagioClient client = GetClient(pGrupo, pEmpresa);
            if (identificador == null)
            {
                identificador = AutenticarUsuario(client, pGrupo, pEmpresa);
            }

            // The route name depends only on the key. For example, grupo 1, empresa 2, filial 3,
            // unidade 4, diferenciador 0 and sequência 55 give
            // "RotaTemporariaTrajeto_1_2_3_4_0_55", so buying again for the same vale reuses the
            // same name.
            string RotaTemporaria = $"RotaTemporariaTrajeto_{pGrupo}_{pEmpresa}_{pFilial}_{pUnidade}_{pDiferenciadorSequencia}_{pSequencia}";
            // The external key adds the current date (yyyyMMdd) and time (HHmmss) to the route
            // name, so purchases made in different seconds for the same vale get distinct keys.
            // AtualizaSituacaoViagem later queries the status with this key.
            string chaveExterna = RotaTemporaria + "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmss");

            // The De-Para codes are stored as strings and parsed to the integers the route
            // registration expects, in the same order as the praças.
            int[] pracas = pracasPedagioDePara.Select(r => int.Parse(r.CodigodePara)).ToArray();

            //cadastra a rota
            CadastraRotaTemporaria(pGrupo, pEmpresa, RotaTemporaria, pracas, identificador);

            //deduz o eixo levantado no veiculo que será comprado
            string cagegoria = valePedagio.Veiculo;
            // The axle count covers the vehicle plus up to three trailers, and lifted axles are
            // subtracted from it. For example, 6 axles with EixoLevantado = 1 gives 5. A null
            // EixoLevantado leaves the total unchanged.
            int eixos = new BLL.Veiculo(conexao).GetQuantidadeEixos(valePedagio.Veiculo, valePedagio.Carreta1, valePedagio.Carreta2, valePedagio.Carreta3);
            if (valePedagio != null)
            {
                if (valePedagio.EixoLevantado != null)
                {
                    eixos -= (int)valePedagio.EixoLevantado;
                }
            }
            // Validity runs from now to 15 days ahead, which matches the 15-day limit for vale
            // pedágio validity described under status 11.
            DateTime dateInicio = DateTime.Now;
            DateTime dateFim = DateTime.Now.AddDays(15);
            string recpix = "";
            string obs = "";
            // The vehicle value from valePedagio.Veiculo is passed as the category argument, and
            // the recpix and obs arguments go as empty strings.
            Viagem viagem = client.comprarViagem(RotaTemporaria, cagegoria, eixos, dateInicio, dateFim, recpix, chaveExterna, obs, identificador.sessao);
            // A failed purchase throws before anything is written locally, so no receipt row
            // exists for it.
            if (viagem.status != 0)
            {
                throw new Exception("Erro ao comprar viagem: " + GetDescricaoStatus(viagem.status));
            }

            // The receipt is inserted with only the key, trip number and external key, before the
            // full receipt is fetched. If the fetch below fails, the trip number bought is still
            // recorded.
            SemParar_ReciboViagem reciboViagem = new SemParar_ReciboViagem();
            reciboViagem.Grupo = valePedagio.Grupo;
            reciboViagem.Empresa = valePedagio.Empresa;
            reciboViagem.Filial = valePedagio.Filial;
            reciboViagem.Unidade = valePedagio.Unidade;
            reciboViagem.DiferenciadorSequencia = valePedagio.DiferenciadorSequencia;
            reciboViagem.Sequencia = valePedagio.Sequencia;
            reciboViagem.NumeroViagem = viagem.numero;
            reciboViagem.Status = 0;
            reciboViagem.ChaveExterna = chaveExterna;
            new BLL.SemParar_ReciboViagem(conexao).Insert(reciboViagem);

            // The full receipt is fetched with the same session. A nonzero status here throws
            // after the purchase and the first insert have already happened.
            Recibo recibo = ObterReciboViagem(viagem.numero, pGrupo, pEmpresa, identificador);

            // Receipt details returned by the service complete the row inserted above. This
            // includes NomeRota, which the status refresh at the end needs.
            reciboViagem.CatVeiculo = recibo.catVeiculo;
            reciboViagem.CnpjEmissor = recibo.cnpjEmissor;
            reciboViagem.Cnpjtransp = recibo.cnpjTransp;
            reciboViagem.DataCompra = recibo.dataCompra;
            reciboViagem.Dataexp = recibo.dataExp;
            reciboViagem.DataViagem = recibo.dataViagem;
            reciboViagem.NomeEmissor = recibo.nomeEmissor;
            reciboViagem.NomeRota = recibo.nomeRota;
            reciboViagem.Nometransp = recibo.nomeTransp;
            reciboViagem.Obs = recibo.obs;
            reciboViagem.Tipo = recibo.tipo;
            reciboViagem.Total = recibo.total;
            new BLL.SemParar_ReciboViagem(conexao).Update(reciboViagem);

            // One local row is written for each praça in the receipt. Its key is the receipt key
            // plus a sequence number, which is requested inside the loop just before each Insert.
            foreach (PracaRota pracaRota in recibo.pracas)
            {
                SemParar_ReciboViagem_Pracas reciboViagem_Praca = new SemParar_ReciboViagem_Pracas();
                reciboViagem_Praca.Grupo = reciboViagem.Grupo;
                reciboViagem_Praca.Empresa = reciboViagem.Empresa;
                reciboViagem_Praca.Filial = reciboViagem.Filial;
                reciboViagem_Praca.Unidade = reciboViagem.Unidade;
                reciboViagem_Praca.DiferenciadorSequencia = reciboViagem.DiferenciadorSequencia;
                reciboViagem_Praca.Sequencia = reciboViagem.Sequencia;
                reciboViagem_Praca.NumeroViagem = reciboViagem.NumeroViagem;
                reciboViagem_Praca.SequenciaPRaca = new BLL.SemParar_ReciboViagem_Pracas(conexao).GeraSequencia(reciboViagem.Grupo, reciboViagem.Empresa, reciboViagem.Filial, reciboViagem.Unidade, reciboViagem.DiferenciadorSequencia, reciboViagem.Sequencia, reciboViagem.NumeroViagem);
                reciboViagem_Praca.Nomeconcessionaria = pracaRota.nomeConcessionaria;
                reciboViagem_Praca.NomepRaca = pracaRota.nomePraca;
                reciboViagem_Praca.NomerodoVia = pracaRota.nomeRodovia;
                reciboViagem_Praca.Placa = pracaRota.placa;
                reciboViagem_Praca.Tag = pracaRota.tag;
                reciboViagem_Praca.Tarifa = pracaRota.tarifa;
                new BLL.SemParar_ReciboViagem_Pracas(conexao).Insert(reciboViagem_Praca);
            }

            // Runs after the Update above has stored NomeRota and ChaveExterna, because the status
            // query looks the trip up by those two values.
            AtualizaSituacaoViagem(reciboViagem.NumeroViagem, reciboViagem.Grupo, reciboViagem.Empresa, reciboViagem.Filial, reciboViagem.Unidade, reciboViagem.DiferenciadorSequencia, reciboViagem.Sequencia, identificador);
            return retorno;             
        }

        /// <summary>
        /// Fetches the receipt of a trip number from the service and returns it unchanged. Any
        /// nonzero status throws; status 15, for example, means the receipt is not available
        /// because the trip was cancelled or closed.
        /// </summary>
        public Recibo ObterReciboViagem(long viagem, int pGrupo, int pEmpresa, Identificador identificador = null)
        {
            ValePedagioClient client = GetClient(pGrupo, pEmpresa);
            if (identificador == null)
            {
                identificador = AutenticarUsuario(client, pGrupo, pEmpresa);
            }

            Recibo recibo = client.obterReciboViagem(viagem, identificador.sessao);
            if (recibo.status != 0)
            {
                throw new Exception("Erro ao obter recibo da viagem: " + GetDescricaoStatus(recibo.status) + ".");
            }

            return recibo;
        }
        /// <summary>
        /// Registers a named route made of the given praça codes. Status 0 and 58 both count as
        /// success, since 58 means the name already exists. Any other status throws with its
        /// description.
        /// </summary>
        void CadastraRotaTemporaria(int pGrupo, int pEmpresa, string nomeRota, int[] pracas, Identificador identificador = null)
        {
            ValePedagioClient client = GetClient(pGrupo, pEmpresa);
            if (identificador == null)
            {
                identificador = AutenticarUsuario(client, pGrupo, pEmpresa);
            }
            InfoRota rota = client.cadastrarRotaTemporaria(pracas, nomeRota, identificador.sessao);
            if (rota.status != 0 && rota.status != 58)
            {
                throw new Exception("Erro ao cadastrar rota temporária: " + GetDescricaoStatus(rota.status));
            }                        
        }
        /// <summary>
        /// Cancela a viagem
        /// </summary> 
        public RetornoValePedagio CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
        int pDiferenciadorSequencia, int pSequencia, Identificador identificador = null)
        {
            // Only the exception path reports failures; the object returned is the one created
            // here.
            RetornoValePedagio retorno = new RetornoValePedagio();

            // Only an active receipt for the key is cancelled. When none is found, the method
            // returns without calling the service and without raising an error.
            SemParar_ReciboViagem reciboViagem = new BLL.SemParar_ReciboViagem(conexao).SelectAtivo
                (pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            if (reciboViagem != null)
            {
                ValePedagioClient client = GetClient(pGrupo, pEmpresa);
                if (identificador == null)
                {
                    identificador = AutenticarUsuario(client, pGrupo, pEmpresa);
                }

                // The service returns a plain status code. Status 49, for example, means the trip
                // can no longer be cancelled, and it surfaces as an exception.
                int status = client.cancelarViagem(reciboViagem.NumeroViagem, identificador.sessao);
                if (status != 0)
                {
                    throw new Exception("Erro ao cancelar viagem: " + GetDescricaoStatus(status) + ".");
                }

                // After a successful cancellation the stored status is refreshed from the service,
                // so the local row reflects the new remote state.
                AtualizaSituacaoViagem(reciboViagem.NumeroViagem, reciboViagem.Grupo, reciboViagem.Empresa, reciboViagem.Filial, reciboViagem.Unidade, reciboViagem.DiferenciadorSequencia, reciboViagem.Sequencia, identificador);
            }
            return retorno;
        }
        /// <summary>
        /// Refreshes the stored status of one receipt. It reads the receipt locally, queries the
        /// service by route name and external key, and writes the returned trip status back into
        /// Status.
        /// </summary>
        public void AtualizaSituacaoViagem(long pNumeroViagem, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
        int pDiferenciadorSequencia, int pSequencia, Identificador identificador = null)
        {
            // The receipt must exist locally, because its NomeRota and ChaveExterna are the only
            // keys used for the remote query.
            var recibo = new BLL.SemParar_ReciboViagem(conexao).Select(pNumeroViagem, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            if (recibo == null)
            {
                throw new Exception("Não foi possível localizar o recibo de viagem.");
            }

            var client = GetClient(pGrupo, pEmpresa);
            if (identificador == null)
            {
                identificador = AutenticarUsuario(client, pGrupo, pEmpresa);
            }

            // Only the first entry of the returned array is used. An empty array gives null, and
            // the stored status is then left untouched.
            var statusViagem = client.consultarStatusViagem(recibo.NomeRota, recibo.ChaveExterna, identificador.sessao).FirstOrDefault();
            if (statusViagem != null)
            {
                // A nonzero status here means the query itself failed, which is separate from
                // statusViagem, the trip state that is stored.
                if (statusViagem.status != 0)
                {
                    throw new Exception("Erro ao obter o status da viagem: " + GetDescricaoStatus(statusViagem.status) + ".");
                }

                recibo.Status = statusViagem.statusViagem;
                new BLL.SemParar_ReciboViagem(conexao).Update(recibo);
            }
        }
        /// <summary>
        /// Importa as praças de pedágio do serviço Sem Parar
        /// </summary>
        public void ImportarPracaPedagio(int pGrupo, int pEmpresa, Identificador identificador = null)
        {
            // Imports the service's full list of toll praças, inserting new ones and updating
            // existing ones by id.
            ValePedagioClient client = GetClient(pGrupo, pEmpresa);
            if (identificador == null)
            {
                identificador = AutenticarUsuario(client, pGrupo, pEmpresa);
            }

            // The whole list arrives in one response, which depends on the unlimited
            // MaxReceivedMessageSize set in GetClient.
            InfoPracaPedagio[] pracas = client.listaPracasPedagio(identificador.sessao);
            foreach (InfoPracaPedagio praca in pracas)
            {
                bool isNew = false;

                SemParar_PracaPedagio PracaPedagio = null;
                // The id is cast to int for the local lookup. As in ImportarExtrato, a null result
                // makes the comparison false and leads to an insert.
                PracaPedagio = new BLL.SemParar_PracaPedagio(conexao).Select((int)praca.id);
                if (PracaPedagio?.id == praca.id)
                {
                    PracaPedagio.DtAlt = DateTime.Now;
                }
                else
                {
                    PracaPedagio = new SemParar_PracaPedagio();
                    PracaPedagio.DtInc = DateTime.Now;
                    isNew = true;
                }

                // Text fields are trimmed and then passed through Left with 40, 40 and 20 so they
                // fit the stored lengths. A null concessionaria, praca or rodovia from the service
                // would throw at Trim.
                PracaPedagio.concessionaria = praca.concessionaria.Trim().Left(40);
                PracaPedagio.id = praca.id;
                // The service's km value is converted to decimal for storage.
                PracaPedagio.km = (decimal)praca.km;
                PracaPedagio.pRaca = praca.praca.Trim().Left(40);
                PracaPedagio.rodoVia = praca.rodovia.Trim().Left(20);
                PracaPedagio.Status = praca.status;

                if (isNew)
                {
                    new BLL.SemParar_PracaPedagio(conexao).Insert(PracaPedagio);
                }
                else
                {
                    new BLL.SemParar_PracaPedagio(conexao).Update(PracaPedagio);
                }
            }
        }

        #endregion
        #region Private methods

        /// <summary>
        /// Builds a client for the URL of this group and company's environment. The connection uses
        /// HTTPS with a client certificate found by the serial from the configuration. Both a
        /// missing URL and a missing certificate throw before any request is sent.
        /// </summary>
        private ValePedagioClient GetClient(int pGrupo, int pEmpresa)
        {
            DrateVio.Virtual.Types.Enums.Ambiente ambiente = PegarAmbienteEmissao(pGrupo, pEmpresa);

            // The URL is looked up by administrator, environment and operation, so production and
            // homologation endpoints come from data, not from code.
            string url = new BLL.AdministradoraPEF_URLWebService(conexao)
                .PegaUrlWebService(Adiministradora.SemParar, ambiente, Operacao.ValePedagio);

            if (string.IsNullOrEmpty(url))
            {
                throw new Exception("Não foi possível obter o endereço do web-service do serviço \"Sem Parar\".");
            }

            // Transport security combined with the Certificate credential type means the X509
            // certificate set below is presented during the TLS handshake.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpoint = new EndpointAddress(url);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
            // Raising the limit to Int32.MaxValue lets large responses, such as extracts or the
            // full praça list, be received without a quota error.
            binding.MaxReceivedMessageSize = Int32.MaxValue;

            // ServicePointManager is process-wide, so this line forces TLS 1.2 for every later
            // HTTP connection in the process, not only for this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            ValePedagioClient client = new ValePedagioClient(binding, endpoint);

            System.Security.Cryptography.X509Certificates.X509Certificate2 certificado = 
                CertificadoDigital.GetCertificado(serialCertificado);
            if (certificado == null)
            {
                throw new Exception("Não foi possível localizar um certificado digital com o serial: " + serialCertificado + ".");
            }
            
            // The certificate is attached after the client is created but before any call, which
            // is when WCF reads the client credentials.
            client.ClientCredentials.ClientCertificate.Certificate = certificado;
            return client;
        }

        /// <summary>
        /// Chooses the environment from the parameter row for document 76. Only
        /// AmbienteIntegracaoAdministradora = 2 selects Homologacao. A missing row or any other
        /// value keeps Producao.
        /// </summary>
        private DrateVio.Virtual.Types.Enums.Ambiente PegarAmbienteEmissao(int pGrupo, int pEmpresa)
        {
            DrateVio.Virtual.Types.Enums.Ambiente ambiente = DrateVio.Virtual.Types.Enums.Ambiente.Producao;
            var parametroAdmin =
                new BLL.IxlaNor.PagamentoEletronicoFrete_Parametro_Administradora(conexao)
                .SelectByGrupoEmpresaDocumento(pGrupo, pEmpresa, 76);
            if (parametroAdmin?.AmbienteIntegracaoAdministradora == 2)
            {
                ambiente = DrateVio.Virtual.Types.Enums.Ambiente.Homologacao;
            }

            return ambiente;
        }

        /// <summary>
        /// Logs in with the configured user and password and the CNPJ of the company's head-office
        /// branch. It returns the Identificador whose sessao every other call passes along.
        /// </summary>
        Identificador AutenticarUsuario(ValePedagioClient client, int pGrupo, int pEmpresa)
        {
            string usuario = configuracao.UsuarioWebServiceValePedagio;
            string senha = configuracao.SenhaWebServiceValePedagio;

            // Both credentials must be present. An empty user or password stops here, before any
            // call is made.
            if (string.IsNullOrEmpty(usuario) || string.IsNullOrEmpty(senha))
            {
                throw new Exception($"Não foi possível obter o login ou senha para o serviço \"Sem Parar\" para o grupo {pGrupo} e empresa {pEmpresa}.");
            }

            // The CNPJ sent at login comes from the head-office branch, not from the branch named
            // in the operation.
            Filial matriz = new BLL.Filial(conexao).SelectMatriz(conexao, pGrupo, pEmpresa);
            if (matriz == null)
            {
                throw new Exception($"Não foi possível localizar a matriz da empresa {pEmpresa} do grupo {pGrupo}.");
            }

            string cnpj = matriz.Cnpj;
            Identificador identificador = client.autenticarUsuario(cnpj, usuario, senha);
            // Status 1 means invalid CNPJ, login or password. Callers that reuse an old
            // Identificador can instead hit status 3 (expired session) on later calls.
            if (identificador.status != 0)
            {
                throw new Exception("Erro ao autenticar usuário: " + GetDescricaoStatus(identificador.status) + ".");
            }
            return identificador;
        }

        /// <summary>
        /// Turns the service's numeric status into a readable Portuguese message for exception
        /// texts. It is only called after a status has been found nonzero. Codes not listed,
        /// including 0, fall through to "Erro desconhecido."
        /// </summary>
        private string GetDescricaoStatus(int status)
        {
            switch (status)
            {
                case 1:
                    return "CNPJ, login ou senha inválidos";
                case 3:
                    return "Sessão expirada ou inválida Timeout da sessão ultrapassado ou código de sessão inválido";
                case 4:
                    return "Veículo não disponível Veículo não encontrado no sistema ou com restrições";
                case 5:
                    return "Placa inválida Placa deve ser no formato XXX9999";
                case 7:
                    return "Veículo com múltiplos Tags Veículo possui mais de um Tag ativo";
                case 8:
                    return "Viagem não encontrada Numero de Vale Pedágio não encontrado no sistema";
                case 9:
                    return "Usuário sem permissão a este serviço Usuário precisa estar cadastrado para acessar a funcionalidade";
                case 10:
                    return "Prazo inválido Data vazia ou valor de início maior que final";
                case 11:
                    return "Prazo máximo extrapolado Prazo máximo para extratos é de 90 dias.Para vigência de ValePedágio, 15 dias.";
                case 12:
                    return "Rota inválida Rota não encontrada no sistema para este embarcador";
                case 13:
                    return "Número de eixos inválido Numero deve ser entre 2 a 10.E nos serviços de obter valores praças deve ser entre 2 a 15.";
                case 14:
                    return "Saldo insuficiente Crédito disponível na conta menor que o valor da viagem a ser comprada.";
                case 15:
                    return "Recibo não disponível O recibo do vale pedágio só é retornado caso a viagem não tenha sido cancelada ou encerrada";
                case 49:
                    return "Viagem não pode ser cancelada Viagem confirmada(impressa) a mais de 3 hrs ou com alguma passagem já reconhecida não pode mais ser cancelada";
                case 51:
                    return "Praça(s) inválida(s) Para reemissão (transferência)de viagem.Lista de praças deve ter o formato 99 - 99 - 99 -...";
                case 52:
                    return "Não foi encontrado o transportador Transportador não foi encontrado no sistema";
                case 53:
                    return "Viagem não pode ser reemitida Viagem expirada ou viagem que ainda não tenha sido confirmada(impressa) não pode ser reemitida.";
                case 54:
                    return "Viagem parcialmente reemitida Houve alguma(s) praça(s) de pedágio selecionada(s) que não pode(puderam) ser reemitida(s)";
                case 55:
                    return "Viagem não pode ser nula Valor da viagem deve ser maior que R$ 0, 00";
                // Listed for completeness, but CadastraRotaTemporaria accepts this status without
                // calling this method.
                case 58:
                    return "Nome de rota já existente Usuário tentou cadastrar uma rota com um nome já existente";
                case 59:
                    return "Rota inexistente Usuário tentou pesquisar uma rota que não existe";
                case 62:
                    return "Mais de um resultado encontrado...Era esperado no máximo um valor de retorno, mas foi encontrado mais de um.";
                case 66:
                    return "Praça não encontrada Usuário tentou cadastrar uma rota e uma ou mais praças não foram encontradas ou não são atendidas.";
                case 77:
                    return "Tipo de rodagem indisponível Tipos de rodagem existentes são: 0 – Simples 1 – Dupla";
                case 79:
                    return "Praça incompatível com a tecnologia do equipamento do veículo Usuário tentou cadastrar uma ou mais praças cujo equipamento do veículo não é compatível com o da praça.";
                case 83:
                    return "Compra de viagem não processada Usuário tentou efetuar a compra de uma viagem que por algum motivo não ocorreu(ausência / insuficiência de saldo, parâmetros inválidos, etc..)";
                case 84:
                    return "Pontos de Parada Inválido, alguns dos pontos de paradas estão com código inválido. Esse status será utilizado tanto com código do IBGE quanto lat / long";
                case 85:
                    return "Pontos não possui ligação Utilizado quando algum dos pontos não possui ligação com os outros";
                case 411:
                    return "Preenchimento do parâmetro observacao1 obrigatório no serviço comprarViagemComObservacoes Quando o parâmetro observação está configurado como obrigatório e não é preenchido.";
                case 412:
                    return "Preenchimento do parâmetro observacao2 obrigatório no serviço comprarViagemComObservacoes Quando o parâmetro observação está configurado como obrigatório e não é preenchido.";
                case 413:
                    return "Preenchimento do parâmetro observacao3 obrigatório no serviço comprarViagemComObservacoes Quando o parâmetro observação está configurado como obrigatório e não é preenchido.";
                case 414:
                    return "Preenchimento do parâmetro observacao4 obrigatório no serviço comprarViagemComObservacoes Quando o parâmetro observação está configurado como obrigatório e não é preenchido.";
                case 415:
                    return "Preenchimento do parâmetro observacao5 obrigatório no serviço comprarViagemComObservacoes Quando o parâmetro observação está configurado como obrigatório e não é preenchido.";
                case 416:
                    return "Preenchimento do parâmetro observacao6 obrigatório no serviço comprarViagemComObservacoes Quando o parâmetro observação está configurado como obrigatório e não é preenchido.";
                case 421:
                    return "Texto informado no parâmetro observacao1 deverá ser único. Quando texto enviado como observação já foi utilizado anteriormente em outra viagem com vigência igual ou superior a data em que o parâmetro foi configurado como único.";
                case 422:
                    return "Texto informado no parâmetro observacao2 deverá ser único. Quando texto enviado como observação já foi utilizado anteriormente em outra viagem com vigência igual ou superior a data em que o parâmetro foi configurado como único.";
                case 423:
                    return "Texto informado no parâmetro observacao3 deverá ser único. Quando texto enviado como observação já foi utilizado anteriormente em outra viagem com vigência igual ou superior a data em que o parâmetro foi configurado como único.";
                case 424:
                    return "Texto informado no parâmetro observacao4 deverá ser único. Quando texto enviado como observação já foi utilizado anteriormente em outra viagem com vigência igual ou superior a data em que o parâmetro foi configurado como único.";
                case 425:
                    return "Texto informado no parâmetro observacao5 deverá ser único. Quando texto enviado como observação já foi utilizado anteriormente em outra viagem com vigência igual ou superior a data em que o parâmetro foi configurado como único.";
                case 426:
                    return "Texto informado no parâmetro observacao6 deverá ser único. Quando texto enviado como observação já foi utilizado anteriormente em outra viagem com vigência igual ou superior a data em que o parâmetro foi configurado como único.";
                case 431:
                    return "Texto informado no parâmetro observacao1 deverá ser numérico. Quando o texto enviado como observação contém caracteres que não sejam numéricos.";
                case 432:
                    return "Texto informado no parâmetro observacao2 deverá ser numérico. Quando o texto enviado como observação contém caracteres que não sejam numéricos.";
                case 433:
                    return "Texto informado no parâmetro observacao3 deverá ser numérico. Quando o texto enviado como observação contém caracteres que não sejam numéricos.";
                case 434:
                    return "Texto informado no parâmetro observacao4 deverá ser numérico. Quando o texto enviado como observação contém caracteres que não sejam numéricos.";
                case 435:
                    return "Texto informado no parâmetro observacao5 deverá ser numérico. Quando o texto enviado como observação contém caracteres que não sejam numéricos.";
                case 436:
                    return "Texto informado no parâmetro observacao6 deverá ser numérico. Quando o texto enviado como observação contém caracteres que não sejam numéricos.";
                case 451:
                    return "Texto informado no parâmetro observacao1 excede o limite de 40 caracteres. Quando o texto enviado como observação contém mais do que 40 caracteres.";
                case 452:
                    return "Texto informado no parâmetro observacao2 excede o limite de 40 caracteres. Quando o texto enviado como observação contém mais do que 40 caracteres.";
                case 453:
                    return "Texto informado no parâmetro observacao3 excede o limite de 40 caracteres. Quando o texto enviado como observação contém mais do que 40 caracteres.";
                case 454:
                    return "Texto informado no parâmetro observacao4 excede o limite de 40 caracteres. Quando o texto enviado como observação contém mais do que 40 caracteres.";
                case 455:
                    return "Texto informado no parâmetro observacao5 excede o limite de 40 caracteres. Quando o texto enviado como observação contém mais do que 40 caracteres.";
                case 456:
                    return "Texto informado no parâmetro observacao6 excede o limite de 40 caracteres. Quando o texto enviado como observação contém mais do que 40 caracteres.";
                case 461:
                    return "Parâmetro observacao1 não está configurado no site. Quando o parâmetro enviado não está configurado no site.";
                case 462:
                    return "Parâmetro observacao2 não está configurado no site. Quando o parâmetro enviado não está configurado no site.";
                case 463:
                    return "Parâmetro observacao3 não está configurado no site. Quando o parâmetro enviado não está configurado no site.";
                case 464:
                    return "Parâmetro observacao4 não está configurado no site. Quando o parâmetro enviado não está configurado no site.";
                case 465:
                    return "Parâmetro observacao5 não está configurado no site. Quando o parâmetro enviado não está configurado no site.";
                case 466:
                    return "Parâmetro observacao6 não está configurado no site. Quando o parâmetro enviado não está configurado no site.";
                case 808:
                    return "Cadastrar rotas sem praça Quando o usuário tenta cadastrar uma rota que não tem praças de pedágio ou as mesmas não são atendidas.";
                case 999:
                    return "Erro no serviço";
                default:
                    return "Erro desconhecido.";
            }
        }

        #endregion
    }
}
