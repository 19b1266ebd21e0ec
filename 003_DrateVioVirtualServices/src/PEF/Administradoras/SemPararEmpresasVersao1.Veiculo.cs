/*
 * Registers one vehicle with the SemParar Empresas web service for a freight payment record (PEF)
 * and turns the answer into the system's return type. ManterVeiculo loads the PEF data if none is
 * passed, authenticates the client, builds the request from the plate, calls the Rodocred service
 * and hands the response to ProcessarRetornoManterVeiculo. It then stores the request and response
 * and sets the final status from the first returned message. ManterVeiculoRequestListaVeiculos and
 * DefinirTipoVeiculoSemPararEmpresas build a one-vehicle request list from a vehicle record, its
 * vehicle type and its registration. Any exception in ManterVeiculo becomes a ProcessadaComErro
 * result instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;

using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1;


namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class SemPararEmpresasVersao1 : OpenAccess.BaseObject
    {
        /// <summary>
        /// Builds a list holding exactly one VeiculoType, with ValidaFrotaANTT always set to true.
        /// </summary>
        private ManterVeiculoRequestListaVeiculos ManterVeiculoRequestListaVeiculos(Types.Veiculo pVeiculo, Types.Cadastro pCadastro)
        {
            ManterVeiculoRequestListaVeiculos Lista = new ManterVeiculoRequestListaVeiculos();

            List<VeiculoType> Veiculos = new List<VeiculoType>();
            VeiculoType Veiculo = new VeiculoType();

            // The vehicle type is read once and used for both the service vehicle code and the
            // axle count; its HasRow flag guards every read of its fields.
            Types.TipoVeiculo tpVeiculo = new BLL.TipoVeiculo(this.pelvivioConnection).Select(pVeiculo.TipoVeiculo);

            Veiculo.PlacaVeiculo = pVeiculo.Placa;
            Veiculo.TipoTransporteVeiculo = VeiculoTypeTipoTransporteVeiculo.T;
            Veiculo.TipoVeiculo = this.DefinirTipoVeiculoSemPararEmpresas(pVeiculo, tpVeiculo);
            // A blank RENAVAM leaves the field unset; otherwise it is left-padded with zeros to 11
            // characters, so "12345" becomes "00000012345".
            if (!String.IsNullOrEmpty(pVeiculo.CodigoRENAVAM))
                Veiculo.Renavam = pVeiculo.CodigoRENAVAM.ToString().PadLeft(11, '0');
            Veiculo.NumeroFrotaVeiculo = pVeiculo.NumeroFrota;

            // Fuel code precedence: diesel wins over every other flag, and gasoline plus alcohol
            // gives 5 before the single-fuel checks run. Gas gives 4 only when no other flag is
            // set, and no flag at all falls back to 1, the diesel code. For example, gasoline,
            // alcohol and gas all set gives 5.
            if (pVeiculo.CombustivelDiesel == 1)
                Veiculo.TipoCombustivelVeiculo = 1;
            else if (pVeiculo.CombustivelGasolina == 1 && pVeiculo.CombustivelAlcool == 1)
                Veiculo.TipoCombustivelVeiculo = 5;
            else if (pVeiculo.CombustivelGasolina == 1)
                Veiculo.TipoCombustivelVeiculo = 2;
            else if (pVeiculo.CombustivelAlcool == 1)
                Veiculo.TipoCombustivelVeiculo = 3;
            else if (pVeiculo.CombustivelGas == 1)
                Veiculo.TipoCombustivelVeiculo = 4;
            else
                Veiculo.TipoCombustivelVeiculo = 1;

            // The state abbreviation is converted to the service's Estado enum only when it is not
            // empty.
            if (!String.IsNullOrEmpty(pVeiculo.UfEmplacamento))
                Veiculo.UfPlacaVeiculo = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<WS.PEF.SemPararEmpresas1.Estado>(pVeiculo.UfEmplacamento);

            // The axle count is sent as text only when the type row exists and the count has a
            // value.
            if (tpVeiculo.HasRow)
                if (tpVeiculo.QuantidadeEixos != null)
                    Veiculo.QtdeEixos = tpVeiculo.QuantidadeEixos.Value.ToString();

            // RNTRC and CNPJ/CPF come from the registration only when that record has a row.
            if (pCadastro.HasRow)
            {
                Veiculo.RNTRC = pCadastro.NumeroRntrc;
                Veiculo.CNPJCPF = pCadastro.Codigo;
            }

            // Dual-wheel status is looked up by plate: D when it applies, S otherwise.
            if (BLL.Veiculo.VeiculoRodadoDuplo(this.pelvivioConnection, pVeiculo.Placa))
                Veiculo.TipoRodagem = TipoRodagemType.D;
            else
                Veiculo.TipoRodagem = TipoRodagemType.S;

            Veiculos.Add(Veiculo);

            Lista.Veiculo = Veiculos.ToArray();

            Lista.ValidaFrotaANTT = true;
            return Lista;
        }

        /// <summary>
        /// SemParar Empresas
        /// </summary>
        private Int32 DefinirTipoVeiculoSemPararEmpresas(Types.Veiculo pVeiculo, Types.TipoVeiculo pTpVeic)
        {
            // 8 is returned whenever the type row is missing or its Tipo is not 1.
            Int32 retorno = 8;

            if (pTpVeic.HasRow && pTpVeic.Tipo == 1)
            {
                // With Tipo 1, a non-traction type gives 6, and for traction a Bitrem flag of 1
                // gives 7 before Padrao is examined. Padrao 4, 5 or 10 gives 2, Padrao 3, 11 or 13
                // gives 8, Padrao 2 gives 1, and any other or null Padrao gives 3. Example: Tracao
                // 1, Bitrem 0, Padrao 11 returns 8.
                if (pTpVeic.Tracao == 1)
                {
                    if (pVeiculo.Bitrem == 1)
                        retorno = 7;
                    else
                    {
                        if (pTpVeic.Padrao != null)
                        {
                            if (new List<Int32>() { 4, 5, 10 }.Contains(pTpVeic.Padrao.Value))
                            { 
                                retorno = 2;
                            }
                            else if (new List<Int32>() { 3, 11, 13 }.Contains(pTpVeic.Padrao.Value))
                            {
                                retorno = 8;
                            }
                            else if (pTpVeic.Padrao == 2)
                            {
                                retorno = 1;
                            }
                            else
                            {
                                retorno = 3;
                            }
                        }
                        else
                        { 
                            retorno = 3;
                        }
                    }
                }
                else
                {
                    retorno = 6;
                }
            }
            return retorno;
        }

        /// <summary>
        /// When pef is null it is loaded with the instance's group and company. The result is built
        /// from pef's group, company and sequence.
        /// </summary>
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ManterVeiculo(Int64 pSequenciaPEF, String pPlacaVeiculo, DrateVio.Virtual.Types.PEF.PEF pef = null)
        {
            if (pef == null)
                pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, 1);

            DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retornoDrateVio = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };

            try
            {
                // Authentication runs first; on error its result is returned as is and no request
                // is sent.
                var retornoAutenticacao = this.AutenticarCliente(pSequenciaPEF, (Int32)pef.Administradora);

                if (retornoAutenticacao.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.ProcessadaComErro)
                    return retornoAutenticacao;

                var arquivoEnvio = this.GerarXMLManterVeiculo(pPlacaVeiculo);

                ManterVeiculoResponse retornoEmpresas = null;
                // The client is disposed after the single call; proxy and URL come from
                // configuration.
                using (Rodocred webservice = new Rodocred())
                {
                    webservice.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    webservice.Url = Configuracao.UrlWebService;

                    // ServicePointManager is process-wide, so this TLS 1.2 setting also applies to
                    // later connections made anywhere in the process.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    retornoEmpresas = webservice.ManterVeiculo(arquivoEnvio);
                }

                DrateVio.Virtual.Types.PEF.RetornoWSAdministradora retornoAdministradora = this.ProcessarRetornoManterVeiculo(arquivoEnvio, retornoEmpresas);

                // Storing the exchange is best-effort: a failure here is swallowed and does not
                // change the returned status.
                try
                {                    
                    if (null != retornoAdministradora.ArquivoRetorno)
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(
                            this.pelvivioConnection,
                            pef.Grupo,
                            pef.Empresa,
                            pef.SequenciaPEF,
                            retornoAdministradora.AdministradoraPEF,
                            DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.ConsultarCartao,
                            pPlacaVeiculo,
                            retornoAdministradora.ArquivoEnvio,
                            retornoAdministradora.ArquivoRetorno,
                            true);
                }
                catch
                {
                }

                // The exchange is also saved under the name "ManterVeiculo" and the PEF sequence.
                this.SaveXml("ManterVeiculo", pSequenciaPEF.ToString(), retornoAdministradora.ArquivoEnvio, retornoAdministradora.ArquivoRetorno);

                // Only the first message decides the status; ProcessarRetornoManterVeiculo always
                // adds exactly one.
                if(retornoAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Sucesso)
                    retornoDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.VeiculoCadastrado;
                else 
                    retornoDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ProcessadaComErro;

                // Message descriptions are appended to MensagemCompleta with no separator.
                retornoAdministradora.Mensagens.ForEach(x => retornoDrateVio.MensagemCompleta += x.Descricao);
            }
            catch (Exception e) 
            {
                // Any exception, from authentication, request building, the service call or
                // response handling, ends here with code 1 and the exception text. That text is
                // printed, stored as a return record prefixed "DRATEVIO: " (best-effort), and
                // logged with its stack trace.
                retornoDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ProcessadaComErro;
                retornoDrateVio.CodigoSituacaoDrateVio = 1;
                retornoDrateVio.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoDrateVio.MensagemCompleta);

                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.ConsultarCartao,
                    String.Format("DRATEVIO: {0}", retornoDrateVio.MensagemCompleta));
                }
                catch
                {
                }

                pelvivioConnection.WriteLineLog(e.Message, OpenAccess.TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, OpenAccess.TipoMensagemLog.Erro);
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Produces a single message. A top-level exception fills its code and description. When
        /// the overall status is Sucesso and vehicles are returned, the first vehicle's exception
        /// overwrites them and its status sets the type. Otherwise the type is Erro. The status
        /// enums of the two types are compared through their Int32 values.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoManterVeiculo(ManterVeiculoRequest pEnvio, ManterVeiculoResponse pRetorno)
        {
            DrateVio.Virtual.Types.PEF.RetornoWSAdministradora retorno = new Virtual.Types.PEF.RetornoWSAdministradora(DrateVio.Virtual.Types.PEF.Enums.Adiministradora.SemPararEmpresas);

            DrateVio.Virtual.Types.PEF.MensagemRetorno mensagemRetorno = new Virtual.Types.PEF.MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                
                mensagemRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                mensagemRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if ((Int32)pRetorno.RetornoMensagem.StatusRetorno == (Int32)StatusRetornoInfoType.Sucesso && pRetorno.Veiculos != null)
            {

                var ret = pRetorno.Veiculos.FirstOrDefault();

                if (ret.Excecao != null)
                {
                    mensagemRetorno.CodigoErroAdministradora = ret.Excecao.CodigoExcecao;
                    mensagemRetorno.Descricao = ret.Excecao.MensagemExcecao;
                }

                if ((Int32)ret.StatusRetorno == (Int32)StatusRetorno.Sucesso)
                {
                    mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Sucesso;
                }
                else
                {
                    mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
                }
            }
            else
            {
                mensagemRetorno.Tipo = Virtual.Types.PEF.Enums.TipoMensagemRetorno.Erro;
            }

            retorno.Mensagens.Add(mensagemRetorno);
            // Request and response are serialized with a header line naming the service URL, so
            // the caller can store them.
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, new String[] { "URL Web Service: " + Configuracao.UrlWebService });
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, new String[] { "URL Web Service: " + Configuracao.UrlWebService });

            retorno.TagRetorno = null;


            return retorno;
        }

    }
}
