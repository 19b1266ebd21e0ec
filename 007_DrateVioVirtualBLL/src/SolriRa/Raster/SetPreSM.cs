/*
 * Builds Raster's pre-SM creation request in two shapes. The pre-request overload sends only
 * plates, driver and a carrier CNPJ looked up in the database. The risk management overload copies
 * the trip's stored data and adds one delivery per row returned by
 * SelectGerenciamentoRiscoEntregas. Both start from BaseRaster.Requisicao, and their dates go
 * through DataHora.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>
    /// A pre-request (pre-SM) at Raster: of a pre-request, its tractor, trailers and driver for
    /// the company (the CNPJ of its first branch); of a risk management request, also the
    /// shipper and carrier, Raster's route and branch, origin, dates, value and weight of the
    /// load and a delivery per client in the request's order.
    /// </summary>
    public class SetPreSM : BaseRaster
    {
        #region Construtores
        public SetPreSM(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.SetPreSM GerarSetPreSM(Configuracao pConfiguracao, PreGerenciamentoRiscoSelectRetorno pPreGerenciamentoRiscoSelect)
        {
            R.SetPreSM lPreSM = Requisicao<R.SetPreSM>(pConfiguracao);
            // The carrier is the company's branch with the lowest codigo, fetched by a
            // parameterised query. A null result becomes an empty string through Convert.ToString
            // rather than an exception.
            lPreSM.CNPJTransportadora = Convert.ToString(this.Escalar("select f.cnpj from filial f where f.grupo = @grupo and f.empresa = @empresa order by f.codigo limit 1",
                Parametro("grupo", pPreGerenciamentoRiscoSelect.Grupo), Parametro("empresa", pPreGerenciamentoRiscoSelect.Empresa)));
            lPreSM.PlacaVeiculo = pPreGerenciamentoRiscoSelect.Veiculo;
            lPreSM.PlacaCarreta1 = pPreGerenciamentoRiscoSelect.Carreta1;
            lPreSM.PlacaCarreta2 = pPreGerenciamentoRiscoSelect.Carreta2;
            lPreSM.PlacaCarreta3 = pPreGerenciamentoRiscoSelect.Carreta3;
            lPreSM.CPFMotorista = pPreGerenciamentoRiscoSelect.Motorista;
            return lPreSM;
        }

        public R.SetPreSM GerarSetPreSM(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            R.SetPreSM lPreSM = Requisicao<R.SetPreSM>(pConfiguracao);
            lPreSM.CNPJEmbarcador = pGerenciamentoRiscoSelect.CnpjEmbarcador;
            lPreSM.CNPJTransportadora = pGerenciamentoRiscoSelect.CnpjTransportadora;
            lPreSM.CodFilial = pGerenciamentoRiscoSelect.CodigoExternoFilial;
            // Plates go as stored, empty trailers included, unlike the platform's Placas list,
            // which drops them.
            lPreSM.PlacaVeiculo = pGerenciamentoRiscoSelect.Veiculo;
            lPreSM.PlacaCarreta1 = pGerenciamentoRiscoSelect.Carreta1;
            lPreSM.PlacaCarreta2 = pGerenciamentoRiscoSelect.Carreta2;
            lPreSM.PlacaCarreta3 = pGerenciamentoRiscoSelect.Carreta3;
            lPreSM.CPFMotorista = pGerenciamentoRiscoSelect.MotoristaCpf;
            lPreSM.CodRota = pGerenciamentoRiscoSelect.CodigoExternoRota;
            lPreSM.CodIBGECidadeOrigem = pGerenciamentoRiscoSelect.CodigoIbgeOrigem;
            // DataHora turns a missing date or DateTime.MinValue into null, so an unset start is
            // sent as absent rather than as year one. Set dates become dd/MM/yyyy HH:mm:ss.
            lPreSM.DataHoraPrevInicio = DataHora(pGerenciamentoRiscoSelect.DataInicioViagem);
            lPreSM.DataHoraPrevFim = DataHora(pGerenciamentoRiscoSelect.DataFimViagem);
            lPreSM.ValorCarga = pGerenciamentoRiscoSelect.ValorTotalMercadoria;
            lPreSM.PesoCarga = pGerenciamentoRiscoSelect.PesoTotalMercadoria;
            lPreSM.NumeroControle = pGerenciamentoRiscoSelect.NumeroControleInterno;
            lPreSM.Observacao = pGerenciamentoRiscoSelect.Observacao;
            // The deliveries are read by the request's Sequencia and copied into a list right
            // away. An empty result gives an empty list, and each arrival time goes through
            // DataHora like the trip's dates.
            lPreSM.Entregas = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoEntregas(pGerenciamentoRiscoSelect.Sequencia)
                .Select(e => new R.SetPreSMEntrega
                {
                    CPFCNPJCliente = e.CnpjCpfCodigoCliente,
                    Nome = e.RazaoSocialCliente,
                    Endereco = e.EnderecoEntrega,
                    Numero = e.NumeroEnderecoEntrega,
                    Bairro = e.BairroEnderecoEntrega,
                    CEP = e.CepEnderecoEntrega,
                    CodIBGECidade = e.CodigoIbgeEntrega,
                    DataHoraPrevChegada = DataHora(e.DtPrevisaoInicio),
                    ValorCarga = e.ValorTotalMercadoria,
                    Documento = e.NumeroDocumento
                }).ToList();
            return lPreSM;
        }
        #endregion
    }
}
