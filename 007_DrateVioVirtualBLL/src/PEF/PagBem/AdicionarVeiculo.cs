using System;

namespace DrateVio.Virtual.BLL.PEF.PagBem
{
    /// <summary>A vehicle for PagBem's vehicle registration: plate, RENAVAM, owner and whether it is the tractor (pCavalo) or a trailer.</summary>
    public class AdicionarVeiculo : BasePagBem
    {
        public object GerarAdicionarVeiculo(int pGrupo, int pEmpresa, string pCnpjFilialMatriz, string pPlaca, bool pCavalo)
        {
            Types.Veiculo lVeiculo = new Veiculo(this.Conexao).Select(pPlaca);
            if (!lVeiculo.HasRow)
                throw new Exception(string.Format("Não foi possível localizar o cadastro de um veículo com a placa {0}.", pPlaca));
            return new System.Collections.Generic.Dictionary<string, object>()
            {
                { "placa", lVeiculo.Placa }, { "renavam", lVeiculo.CodigoRENAVAM }, { "cpfCnpjProprietario", lVeiculo.Proprietario },
                { "tipo", pCavalo ? "CAVALO" : "CARRETA" }, { "uf", lVeiculo.UfEmplacamento }
            };
        }
    }
}
