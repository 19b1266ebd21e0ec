using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Helpers;
using ApisulEnums = DrateVio.Virtual.Types.PEF.Apisul.Enums;
using ApisulWS = DrateVio.Virtual.Services.WS.PEF.Apisul;

namespace DrateVio.Virtual.BLL.PEF.Apisul
{
    /// <summary>
    /// The files of the Apisul freight-payment integration, one an operation, built from the contract
    /// (pagamentoeletronicofrete, through ContratoFrete.CarregarDadosGenericos) as the XML of the Apisul
    /// web service's types, which the administrator class reads into the old or the new proxy. What the
    /// contract lacks for an operation is logged in the returned lote and no file is made.
    /// </summary>
    public class Apisul
    {
        #region Métodos estáticos
        /// <summary>The declaration of the trip: carrier code, trip (kind, dates, values), hired party and vehicles; the hired party and the trip's end are required.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_DeclararOperacaoViagem(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa, long pSequenciaPEF, ApisulEnums.TipoViagem pTipoViagem, string pCodigoTransportadora, int? pIxlaNor)
        {
            var lLote = new Types.LoteExportacaoEdi();
            pArquivo = null;
            Types.PEF.PEF lPef = Carregar(pConexao, lLote, pGrupo, pEmpresa, pSequenciaPEF, false);
            if (lPef != null && lPef.Contratado == null)
                Inconsistencia(lLote, "Contratado não informado no Pagamento Eletrônico de Frete.", pSequenciaPEF);
            if (lPef != null && lPef.DtPrevisaoChegada == null)
                Inconsistencia(lLote, "Data de previsão de chegada não informada no Pagamento Eletrônico de Frete.", pSequenciaPEF);
            if (lLote.ChildLog.Count > 0)
                return lLote;

            var lDeclaracao = new ApisulWS.DeclararOperacaoTransporteIntegrada
            {
                CodigoTransporadora = pCodigoTransportadora,
                Viagem = new ApisulWS.ViagemWs
                {
                    Tipo = (int)pTipoViagem,
                    DataInicio = lPef.DtPrevisaoSaida,
                    DataFim = lPef.DtPrevisaoChegada.Value,
                    ValorFrete = lPef.ValorTotalFrete,
                    ValorPedagio = lPef.ValorTotalPedagio,
                    ValorSestSenat = lPef.ValorTotalSestSenat,
                    ValorIrrf = lPef.ValorTotalIRRF,
                    ValorInss = lPef.ValorTotalINSS,
                    FreteRetorno = lPef.FreteRetorno == 1,
                    CepRetorno = lPef.CepRetorno
                },
                Contratado = new ApisulWS.ContratadoWs { CpfCnpj = lPef.Contratado.Codigo, Rntrc = lPef.Contratado.NumeroRntrc, Nome = lPef.Contratado.RazaoSocial },
                Veiculos = Veiculos(lPef)
            };
            pArquivo = Serializacao.Serialize(lDeclaracao).OuterXml;
            return lLote;
        }

        /// <summary>The closing of the declared trip (its CIOT) with the contract's final values.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_EncerrarOperacaoViagem(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa, long pSequenciaPEF, ApisulEnums.TipoViagem pTipoViagem, string pCodigoTransportadora, int? pIxlaNor)
        {
            var lLote = new Types.LoteExportacaoEdi();
            pArquivo = null;
            Types.PEF.PEF lPef = Carregar(pConexao, lLote, pGrupo, pEmpresa, pSequenciaPEF, true);
            if (lLote.ChildLog.Count > 0)
                return lLote;

            var lEncerramento = new ApisulWS.EncerrarOperacaoTransporte
            {
                CodigoTransporadora = pCodigoTransportadora,
                NumeroCiot = lPef.NumeroCIOT,
                CnpjCpfContratado = lPef.Contratado == null ? null : lPef.Contratado.Codigo,
                RntrcContratado = lPef.Contratado == null ? null : lPef.Contratado.NumeroRntrc,
                CnpjCpfContratante = lPef.Contratante == null ? null : lPef.Contratante.Codigo,
                PesoTotalViagem = lPef.PesoTotalCarga,
                ValorFrete = lPef.ValorTotalFrete,
                ValorPedagio = lPef.ValorTotalPedagio,
                ValorSestSenat = lPef.ValorTotalSestSenat,
                ValorIrrf = lPef.ValorTotalIRRF,
                ValorInss = lPef.ValorTotalINSS
            };
            pArquivo = Serializacao.Serialize(lEncerramento).OuterXml;
            return lLote;
        }

        /// <summary>The rectification of the declared trip (its CIOT): dates, vehicles and values as the contract holds them now.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_RetificarOperacaoViagem(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa, long pSequenciaPEF, ApisulEnums.TipoViagem pTipoViagem, string pCodigoTransportadora, int? pIxlaNor)
        {
            var lLote = new Types.LoteExportacaoEdi();
            pArquivo = null;
            Types.PEF.PEF lPef = Carregar(pConexao, lLote, pGrupo, pEmpresa, pSequenciaPEF, true);
            if (lLote.ChildLog.Count > 0)
                return lLote;

            var lRetificacao = new ApisulWS.RetificarOperacaoTransporte
            {
                CodigoTransporadora = pCodigoTransportadora,
                NumeroCiot = lPef.NumeroCIOT,
                DataInicio = lPef.DtPrevisaoSaida,
                DataFim = lPef.DtPrevisaoChegada,
                Veiculos = Veiculos(lPef),
                ValorFrete = lPef.ValorTotalFrete,
                ValorPedagio = lPef.ValorTotalPedagio,
                ValorSestSenat = lPef.ValorTotalSestSenat,
                ValorIrrf = lPef.ValorTotalIRRF,
                ValorInss = lPef.ValorTotalINSS
            };
            pArquivo = Serializacao.Serialize(lRetificacao).OuterXml;
            return lLote;
        }

        /// <summary>The cancellation of the declared trip (its CIOT) for the reason given, which is required.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_CancelarOperacaoViagem(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa, long pSequenciaPEF, string pCodigoTransportadora, string pJustificativa, int? pIxlaNor)
        {
            var lLote = new Types.LoteExportacaoEdi();
            pArquivo = null;
            Types.PEF.PEF lPef = Carregar(pConexao, lLote, pGrupo, pEmpresa, pSequenciaPEF, true);
            if (string.IsNullOrWhiteSpace(pJustificativa))
                Inconsistencia(lLote, "Motivo do cancelamento não informado.", pSequenciaPEF);
            if (lLote.ChildLog.Count > 0)
                return lLote;

            var lCancelamento = new ApisulWS.CancelarOperacaoTransporte
            {
                CodigoTransporadora = pCodigoTransportadora,
                NumeroCiot = lPef.NumeroCIOT,
                CnpjCpfContratado = lPef.Contratado == null ? null : lPef.Contratado.Codigo,
                MotivoCancelamento = pJustificativa
            };
            pArquivo = Serializacao.Serialize(lCancelamento).OuterXml;
            return lLote;
        }

        /// <summary>The query of the declared trip: the whole request (its CIOT and the carrier code), without the credentials.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_ConsultarCIOT(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa, long pSequenciaPEF, string pCodigoTransportadora, int? pIxlaNor)
        {
            var lLote = new Types.LoteExportacaoEdi();
            pArquivo = null;
            Types.PEF.PEF lPef = Carregar(pConexao, lLote, pGrupo, pEmpresa, pSequenciaPEF, true);
            if (lLote.ChildLog.Count > 0)
                return lLote;

            pArquivo = Serializacao.Serialize(new ApisulWS.ConsultarCiotRequest(null, lPef.NumeroCIOT, pCodigoTransportadora)).OuterXml;
            return lLote;
        }

        /// <summary>The query of the payment of the instalment that is the branch's account payable pSequencia: its id at Apisul and the trip's CIOT.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_ConsultarPagamento(PelvivioConnection pConexao, out string pArquivo, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, string pCodigoTransportadora, int? pIxlaNor)
        {
            var lLote = new Types.LoteExportacaoEdi();
            pArquivo = null;
            long lSequenciaPEF = ContaAPagar.ObterSequenciaPEF(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
            Types.PEF.PEF lPef = Carregar(pConexao, lLote, pGrupo, pEmpresa, lSequenciaPEF, true);
            Types.PEF.Parcela lParcela = lPef == null ? null : lPef.Parcelas.FirstOrDefault(p => p.Filial == pFilial && p.Unidade == pUnidade && p.SequenciaContaAPagar == pSequencia);
            if (lPef != null && (lParcela == null || string.IsNullOrEmpty(lParcela.IDParcelaAdministradora)))
                Inconsistencia(lLote, "Parcela sem identificação do pagamento na Apisul.", pSequencia);
            if (lLote.ChildLog.Count > 0)
                return lLote;

            var lConsulta = new ApisulWS.ConsultarPagamentoWs { IdPagamento = lParcela.IDParcelaAdministradora, NumeroCiot = lPef.NumeroCIOT, CodigoTransporadora = pCodigoTransportadora };
            pArquivo = Serializacao.Serialize(lConsulta).OuterXml;
            return lLote;
        }
        #endregion

        #region Métodos privados
        /// <summary>The contract, or null with the inconsistency logged; pExigeCiot logs a contract not yet declared (no CIOT).</summary>
        private static Types.PEF.PEF Carregar(PelvivioConnection pConexao, Types.LoteExportacaoEdi pLote, int pGrupo, int pEmpresa, long pSequenciaPEF, bool pExigeCiot)
        {
            Types.PEF.PEF lPef = ContratoFrete.CarregarDadosGenericos(pConexao, pGrupo, pEmpresa, pSequenciaPEF);
            if (lPef == null)
                Inconsistencia(pLote, "Pagamento Eletrônico de Frete não encontrado.", pSequenciaPEF);
            else if (pExigeCiot && string.IsNullOrEmpty(lPef.NumeroCIOT))
                Inconsistencia(pLote, "Pagamento Eletrônico de Frete sem CIOT: a operação de transporte não foi declarada.", pSequenciaPEF);
            return lPef;
        }

        /// <summary>The tractor's and the trailers' plates that the contract holds, in that order.</summary>
        private static ApisulWS.VeiculoWs[] Veiculos(Types.PEF.PEF pPef)
        {
            return new[] { pPef.PlacaVeiculo, pPef.PlacaCarreta1, pPef.PlacaCarreta2, pPef.PlacaCarreta3 }
                .Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => new ApisulWS.VeiculoWs { Placa = p }).ToArray();
        }

        private static void Inconsistencia(Types.LoteExportacaoEdi pLote, string pDescricao, long pSequencia)
        {
            pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = pDescricao, Complemento = pSequencia.ToString() });
        }
        #endregion
    }
}
