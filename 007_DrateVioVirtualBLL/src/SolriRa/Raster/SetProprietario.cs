using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>The record of a vehicle owner (pProprietario, his CPF/CNPJ) at Raster, from the register.</summary>
    public class SetProprietario : BaseRaster
    {
        #region Construtores
        public SetProprietario(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.SetProprietario GerarSetProprietario(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pProprietario)
        {
            GerenciamentoRiscoSelectMotoristaRetorno lPessoa = this.Pessoa(pGrupo, pEmpresa, pIdGerenciadoraRisco, pProprietario);
            R.SetProprietario lCadastro = Requisicao<R.SetProprietario>(pConfiguracao);
            lCadastro.CPFCNPJ = pProprietario;
            lCadastro.Nome = lPessoa.RazaoSocial;
            lCadastro.RG = lPessoa.NumeroRG;
            lCadastro.OrgaoEmissorRG = lPessoa.OrgaoExpedidorRG;
            lCadastro.UFRG = lPessoa.EnderecoEstado;
            lCadastro.DataNascimento = Data(lPessoa.DataNascimento);
            lCadastro.NomeMae = lPessoa.NomeMae;
            lCadastro.NomePai = lPessoa.NomePai;
            lCadastro.Endereco = lPessoa.EnderecoRua;
            lCadastro.Numero = lPessoa.EnderecoNumero;
            lCadastro.Complemento = lPessoa.EnderecoComplemento;
            lCadastro.Bairro = lPessoa.EnderecoBairro;
            lCadastro.CEP = lPessoa.EnderecoCep;
            lCadastro.CodIBGECidade = lPessoa.EnderecoCidadeCodigoIBGE;
            lCadastro.UF = lPessoa.EnderecoEstado;
            lCadastro.FoneDDD = lPessoa.DDDFone1;
            lCadastro.Fone = lPessoa.Fone1;
            lCadastro.CelularDDD = lPessoa.DDDFone2;
            lCadastro.Celular = lPessoa.Fone2;
            return lCadastro;
        }
        #endregion
    }
}
