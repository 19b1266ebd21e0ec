/*
 * Builds Extratta's vehicle request from the vehicle registration found by plate: the shared
 * application fields, then the vehicle's plate, RENAVAM, chassis, make, model, years and owner.
 */
using System;

namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>A vehicle of the trip, for Extratta's Veiculo/Integrar: plate, RENAVAM, chassis, make, model, years and owner.</summary>
    public class IntegrarVeiculo : BaseExtratta
    {
        public object GerarIntegrarVeiculo(int pGrupo, int pEmpresa, string pCnpjFilialMatriz, string pToken, string pPlaca)
        {
            Types.Veiculo lVeiculo = new Veiculo(this.Conexao).Select(pPlaca);
            // A plate with no registration stops with an error naming that plate, so no
            // half-filled request is returned.
            if (!lVeiculo.HasRow)
                throw new Exception(string.Format("Não foi possível localizar o cadastro de um veículo com a placa {0}.", pPlaca));
            var lRequisicao = Requisicao(pCnpjFilialMatriz, pToken);
            lRequisicao["Placa"] = lVeiculo.Placa;
            lRequisicao["Renavam"] = lVeiculo.CodigoRENAVAM;
            lRequisicao["Chassi"] = lVeiculo.Chassi;
            lRequisicao["Marca"] = lVeiculo.Marca;
            lRequisicao["Modelo"] = lVeiculo.Modelo;
            lRequisicao["AnoFabricacao"] = lVeiculo.AnoFabricacao;
            lRequisicao["AnoModelo"] = lVeiculo.AnoModelo;
            // The owner goes as whatever the vehicle's Proprietario holds; that party is not
            // looked up or checked here.
            lRequisicao["CPFCNPJProprietario"] = lVeiculo.Proprietario;
            return lRequisicao;
        }
    }
}
