/*
 * Registers or updates one vehicle, identified by plate, with the version 2 web service, and
 * reports the outcome as a RetornoWSDrateVio. ManterVeiculoRequestListaVeiculos maps a Veiculo and
 * its owner's Cadastro to a single-vehicle request, and DefinirTipoVeiculoSemPararEmpresas
 * supplies the numeric vehicle type. ManterVeiculo authenticates, builds the request, calls the
 * Rodocred client, and passes request and response to ProcessarRetornoManterVeiculo. That method
 * reduces them to one message plus serialized copies of both, which ManterVeiculo archives before
 * setting the final status. The connection, group, company, Configuracao and proxy state are
 * shared with the rest of the partial class.
 */
using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.OpenAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Linq;
using BLL = DrateVio.Virtual.BLL;
using System.Net.Http;
using System.Net.Http.Headers;
using DrateVio.Virtual.Util.Structs;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class SemPararEmpresasVersao2 : BaseObject
    {
        /// <summary>
        /// Always builds a request holding exactly one vehicle, with ValidaFrotaANTT set to true.
        /// The vehicle type row in tp may have no data, which is checked with HasRow wherever its
        /// fields are read.
        /// </summary>
        private ManterVeiculoRequestListaVeiculos ManterVeiculoRequestListaVeiculos(Veiculo pVeiculo, Cadastro pCadastro)
        {
            var vManterVeiculo = new ManterVeiculoRequestListaVeiculos();
            var vListaVeiculo = new List<VeiculoType>();

            VeiculoType vVeiculo = new VeiculoType();
            var tp = new BLL.TipoVeiculo(pelvivioConnection).Select(pVeiculo.TipoVeiculo);

            vVeiculo.PlacaVeiculo = pVeiculo.Placa;
            vVeiculo.TipoTransporteVeiculo = VeiculoTypeTipoTransporteVeiculo.T;
            vVeiculo.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(pVeiculo, tp);

            if (!String.IsNullOrEmpty(pVeiculo.CodigoRENAVAM))
            {
                // Pads with zeros to 11 characters, so "12345678" becomes "00012345678"; PadLeft
                // never truncates, so longer values are sent as they are.
                vVeiculo.Renavam = pVeiculo.CodigoRENAVAM.ToString().PadLeft(11, '0');
            }

            vVeiculo.NumeroFrotaVeiculo = pVeiculo.NumeroFrota;

            // Diesel takes precedence over every other flag, and gasoline plus alcohol together
            // give F before either is checked alone. When no flag equals 1, the value falls back
            // to D; for example gasoline=1, alcohol=1, gas=1 yields F.
            if (pVeiculo.CombustivelDiesel == 1)
            {
                vVeiculo.TipoCombustivelVeiculo = TipoCombustivelTypeTipoCombustivelVeiculo.D;
            }
            else if (pVeiculo.CombustivelGasolina == 1 && pVeiculo.CombustivelAlcool == 1)
            {
                vVeiculo.TipoCombustivelVeiculo = TipoCombustivelTypeTipoCombustivelVeiculo.F;
            }
            else if (pVeiculo.CombustivelGasolina == 1)
            {
                vVeiculo.TipoCombustivelVeiculo = TipoCombustivelTypeTipoCombustivelVeiculo.G;
            }
            else if (pVeiculo.CombustivelAlcool == 1)
            {
                vVeiculo.TipoCombustivelVeiculo = TipoCombustivelTypeTipoCombustivelVeiculo.A;
            }
            else if (pVeiculo.CombustivelGas == 1)
            {
                vVeiculo.TipoCombustivelVeiculo = TipoCombustivelTypeTipoCombustivelVeiculo.C;
            }
            else
            {
                vVeiculo.TipoCombustivelVeiculo = TipoCombustivelTypeTipoCombustivelVeiculo.D;
            }

            if(!String.IsNullOrEmpty(pVeiculo.UfEmplacamento))
            {
                // Only set when a state is present, by looking up the text as a value of the
                // service's Estado enum.
                vVeiculo.UfPlacaVeiculo = EnumHelper.EnumValueOf<Services.WS.PEF.SemPararEmpresas2.Estado>(pVeiculo.UfEmplacamento);
            }
            // QtdeEixos is left unset when there is no type row or no axle count.
            if (tp.HasRow && tp.QuantidadeEixos.HasValue)
            {
                vVeiculo.QtdeEixos = tp.QuantidadeEixos.Value.ToString();
            }

            // RNTRC and CNPJCPF are only filled when the owner record was found.
            if (pCadastro.HasRow)
            {
                vVeiculo.RNTRC = pCadastro.NumeroRntrc;
                vVeiculo.CNPJCPF = pCadastro.Codigo;
            }
            // Double wheeling is decided by a lookup on the plate alone; any other result sends S.
            if (BLL.Veiculo.VeiculoRodadoDuplo(pelvivioConnection, pVeiculo.Placa))
            {
                vVeiculo.TipoRodagem = TipoRodagemType.D;
            }
            else
            {
                vVeiculo.TipoRodagem = TipoRodagemType.S;
            }

            vListaVeiculo.Add(vVeiculo);
            vManterVeiculo.Veiculo = vListaVeiculo.ToArray();
            vManterVeiculo.ValidaFrotaANTT = true;

            return vManterVeiculo;
        }

        /// <summary>
        /// Returns 8 unless the type row exists with Tipo 1. Within that branch, a non-traction
        /// type gives 6. For traction, Bitrem=1 gives 7 whatever Padrao is. Otherwise a null Padrao
        /// gives 3, Padrao 4, 5 or 10 gives 2, Padrao 3, 11 or 13 gives 8, Padrao 2 gives 1, and
        /// any other Padrao gives 3. For example, traction with Bitrem 0 and Padrao 5 yields 2.
        /// </summary>
        private int DefinirTipoVeiculoSemPararEmpresas(Types.Veiculo pVeiculo, Types.TipoVeiculo pTpVeic)
        {
            var vValor = 8; //Carro

            if (pTpVeic.HasRow && pTpVeic.Tipo == 1) //Caminhão
            {
                if (pTpVeic.Tracao == 1) //Tração
                {
                    if (pVeiculo.Bitrem == 1)
                    {
                        vValor = 7;
                    }
                    else if (!pTpVeic.Padrao.HasValue)
                    {
                        vValor = 3;
                    }
                    else if (new List<int>() { 4, 5, 10 }.Contains(pTpVeic.Padrao.Value))  //Truck, Bitruck, Carreta
                    {
                        vValor = 2;
                    }
                    else if (new List<int>() { 3, 11, 13 }.Contains(pTpVeic.Padrao.Value)) //Toco, BiTruck, Rodotrem
                    {
                        vValor = 8;
                    }
                    else if (pTpVeic.Padrao == 2) //Cavalo Mecânico
                    {
                        vValor = 1;
                    }
                    else
                    {
                        vValor = 3;
                    }
                }
                else
                {
                    vValor = 6;
                }
            }

            return vValor;
        }

        /// <summary>
        /// When pef is omitted, the data is loaded for this instance's group and company. The
        /// result then takes its keys from pef, while the error record in the catch block uses the
        /// instance fields and pSequenciaPEF.
        /// </summary>
        public RetornoWSDrateVio ManterVeiculo(long pSequenciaPEF, string pPlacaVeiculo, Types.PEF.PEF pef = null)
        {
            if (pef == null)
            {
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            }

            var vRetorno = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                var vRetornoDrateVio = this.AutenticarCliente(pSequenciaPEF, (int)pef.Administradora);

                // A failed authentication is returned as it stands, and the service is never
                // called.
                if (vRetornoDrateVio.SituacaoEnvio == DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Cancelado)
                {
                    return vRetornoDrateVio;
                }

                var envio = GerarXMLManterVeiculo(pPlacaVeiculo);
                ManterVeiculoResponse retorno = null;

                RetornoWSAdministradora vRetornoAdministradora;

                using (var sv = new WS.PEF.SemPararEmpresas2.Rodocred())
                {
                    sv.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    sv.Url = Configuracao.UrlWebService;

                    // ServicePointManager is process-wide, so this TLS 1.2 setting also applies to
                    // every later connection made in the process.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    retorno = sv.ManterVeiculo(envio);
                }

                vRetornoAdministradora = ProcessarRetornoManterVeiculo(envio, retorno);

                // Archiving is best-effort: a failure here is swallowed, so it cannot turn an
                // accepted vehicle into a Cancelado result through the outer catch.
                try
                {
                    if (vRetornoAdministradora.ArquivoRetorno != null)
                    {
                        BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, vRetornoAdministradora.AdministradoraPEF,
                        DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.ManterVeiculo, pPlacaVeiculo, vRetornoAdministradora.ArquivoEnvio, vRetornoAdministradora.ArquivoRetorno, true);
                    }
                }
                catch {}

                this.SaveXml("ManterVeiculo", pSequenciaPEF.ToString(), vRetornoAdministradora.ArquivoEnvio, vRetornoAdministradora.ArquivoRetorno);

                // ProcessarRetornoManterVeiculo always adds exactly one message, so the first
                // message alone decides the status.
                if (vRetornoAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Ok)
                {
                    vRetorno.SituacaoEnvio = SituacaoEnvio.EnvioOkAguardandoProcessamento;
                }
                else
                {
                    vRetorno.SituacaoEnvio = SituacaoEnvio.Cancelado;
                }

                // Descriptions are appended with no separator.
                vRetornoAdministradora.Mensagens.ForEach(x =>
                {
                    vRetorno.MensagemCompleta += x.Descricao;
                });
            }
            catch (Exception e)
            {
                vRetorno.SituacaoEnvio = SituacaoEnvio.Cancelado;
                vRetorno.CodigoSituacaoDrateVio = (int)CodigoRetornoWSDrateVio.ErroDesconhecido;
                vRetorno.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(vRetorno.MensagemCompleta);

                try
                {
                    // The error record is prefixed "DRATEVIO: " and is best-effort, so a failure
                    // to store it does not hide the original error.
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.ManterVeiculo, String.Format("DRATEVIO: {0}", vRetorno.MensagemCompleta));
                }
                catch { }

                this.pelvivioConnection.WriteLineLog(e.Message, Virtual.OpenAccess.TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(e.StackTrace, Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

            return vRetorno;
        }

        /// <summary>
        /// The service-level exception fills the code and description first. When the overall
        /// status is OK and a vehicle list exists, only the first vehicle is inspected: its
        /// exception, if any, overwrites that code and description, and its status sets Ok or Erro.
        /// Otherwise the message is Erro, keeping any service-level text.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterVeiculo(WS.PEF.SemPararEmpresas2.ManterVeiculoRequest pEnvio, WS.PEF.SemPararEmpresas2.ManterVeiculoResponse pRetorno)
        {
            var vRetorno = new RetornoWSAdministradora(DrateVio.Virtual.Types.PEF.Enums.Adiministradora.SemPararEmpresa);
            var vListaRetorno = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                vListaRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                vListaRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == StatusRetornoType.OK && pRetorno.Veiculos != null)
            {
                var validacaoPlaca = pRetorno.Veiculos.FirstOrDefault();

                if (validacaoPlaca.Excecao != null)
                {
                    vListaRetorno.CodigoErroAdministradora = validacaoPlaca.Excecao.CodigoExcecao;
                    vListaRetorno.Descricao = validacaoPlaca.Excecao.MensagemExcecao;
                }

                if (validacaoPlaca.StatusRetorno == StatusRetornoType.OK)
                {
                    vListaRetorno.Tipo = TipoMensagemRetorno.Ok;
                }
                else
                {
                    vListaRetorno.Tipo = TipoMensagemRetorno.Erro;
                }
            }
            else
            {
                vListaRetorno.Tipo = TipoMensagemRetorno.Erro;
            }

            vRetorno.Mensagens.Add(vListaRetorno);
            // Both documents are serialized with the service URL as header text, for use by the
            // archive and SaveXml calls in ManterVeiculo.
            vRetorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, "URL Web Service: " + Configuracao.UrlWebService);
            vRetorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, "URL Web Service: " + Configuracao.UrlWebService);
            vRetorno.TagRetorno = null;
            return vRetorno;
        }
    }
}
