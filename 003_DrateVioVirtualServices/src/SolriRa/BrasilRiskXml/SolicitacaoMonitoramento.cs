/*
 * Builds the BrasilRisk monitoring request (RequisicaoMonitoramento) from a trip risk record the
 * caller has already loaded. One Destino is added per delivery, read through
 * BLL.GerenciamentoRisco by the record's Sequencia on the connection stored at construction. Trip
 * fields are copied without placeholder defaults, and PedidoLogistico is always true.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.Services.SolriRa.BrasilRiskXml
{
    public class SolicitacaoMonitoramento
    {
        private PelvivioConnection conexao;
        public SolicitacaoMonitoramento(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        public RequisicaoMonitoramento GerarSolicitacaoMonitoramento(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            RequisicaoMonitoramento sm = new RequisicaoMonitoramento();

            sm.CnpjCliente = pGerenciamentoRisco.CnpjEmbarcador;
            sm.CnpjTransportadora = pGerenciamentoRisco.CnpjTransportadora;

            sm.ControleCliente = pGerenciamentoRisco.NumeroControleInterno;
            // The boarding-procedure code becomes the cost centre and the risk profile code
            // becomes the product. These are the same record fields that SendSM sends as
            // cod_operacao and cod_pgr.
            sm.CentroDeCusto = pGerenciamentoRisco.CodigoProcedimentoEmbarque;
            sm.Produto = pGerenciamentoRisco.CodigoPerfil;

            sm.CpfMotorista = pGerenciamentoRisco.MotoristaCpf;
            sm.PlacaVeiculo = pGerenciamentoRisco.Veiculo;
            // Only the first trailer is sent.
            sm.PlacaCarreta = pGerenciamentoRisco.Carreta1;

            // The external origin code fills both CidadeOrigem and LocalOrigem.
            sm.CidadeOrigem = pGerenciamentoRisco.CodigoExternoOrigemViagem;
            sm.EstadoOrigem = pGerenciamentoRisco.CodigoExternoUFOrigemViagem;
            sm.LocalOrigem = pGerenciamentoRisco.CodigoExternoOrigemViagem;

            sm.PrevisaoInicio = pGerenciamentoRisco.DataInicioViagem;
            sm.PrevisaoTermino = pGerenciamentoRisco.DataFimViagem;

            sm.Observacoes = pGerenciamentoRisco.Observacao;
            sm.PedidoLogistico = true;

            List<Destino> destinos = MonitoramentoDestinos(pConfiguracao, pGerenciamentoRisco);
            // Destinos stays unset when the trip has no deliveries, because MonitoramentoDestinos
            // returns null in that case.
            if (destinos != null)
                sm.Destinos = destinos.ToArray();

            return sm;
        }

        /// <summary>
        /// The list is created on the first delivery row, so the result is null for a trip with no
        /// deliveries and never an empty list.
        /// </summary>
        public List<Destino> MonitoramentoDestinos(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            List<Destino> destinos = null;

            foreach (GerenciamentoRiscoSelectEntregasRetorno entrega in new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoEntregas(pGerenciamentoRisco.Sequencia))
            {
                if (destinos == null)
                    destinos = new List<Destino>();

                Destino d = new Destino();
                // The delivery weight is converted to double, and the value and document number
                // are copied from the same row.
                d.Peso = Convert.ToDouble(entrega.PesoTotalMercadoria);
                d.Valor = entrega.ValorTotalMercadoria;
                d.Documento1 = entrega.NumeroDocumento.ToString();
                d.CEP = entrega.CepEnderecoEntrega;
                d.UF = entrega.CodigoExternoUFEntrega;
                d.Cidade = entrega.CodigoExternoCidadeEntrega;
                // The external city code is used for both Cidade and LocalDestino.
                d.LocalDestino = entrega.CodigoExternoCidadeEntrega;
                d.Logradouro = entrega.EnderecoEntrega;
                // Logradouro keeps the bare street, while Endereco appends the complement when it
                // is non-empty. For example, "Rua A" with "Sala 2" gives "Rua A, Sala 2", and with
                // no complement it gives just "Rua A".
                d.Endereco = entrega.EnderecoEntrega + (string.IsNullOrEmpty(entrega.ComplementoEnderecoEntrega) ? "" : ", " + entrega.ComplementoEnderecoEntrega);
                d.Numero = entrega.NumeroEnderecoEntrega;
                d.Bairro = entrega.BairroEnderecoEntrega;
                d.NomeCliente = entrega.RazaoSocialCliente;

                destinos.Add(d);
            }

            return destinos;
        }
    }
}
