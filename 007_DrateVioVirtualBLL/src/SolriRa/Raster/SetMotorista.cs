using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>
    /// The record of a driver (pMotorista, his CPF) at Raster: documents, CNH, birth, parents,
    /// address and phones from the register, his profile's code at Raster and the files of his
    /// documents (pDocumentos, null when none are sent).
    /// </summary>
    public class SetMotorista : BaseRaster
    {
        #region Construtores
        public SetMotorista(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.SetMotorista GerarSetMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pMotorista, List<R.Documentos> pDocumentos)
        {
            GerenciamentoRiscoSelectMotoristaRetorno lMotorista = this.Pessoa(pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            R.SetMotorista lCadastro = Requisicao<R.SetMotorista>(pConfiguracao);
            lCadastro.CPF = pMotorista;
            lCadastro.Nome = lMotorista.RazaoSocial;
            lCadastro.RG = lMotorista.NumeroRG;
            lCadastro.OrgaoEmissorRG = lMotorista.OrgaoExpedidorRG;
            lCadastro.UFRG = lMotorista.EnderecoEstado;
            lCadastro.DataEmissaoRG = Data(lMotorista.DataEmissaoDocumento);
            lCadastro.DataNascimento = Data(lMotorista.DataNascimento);
            lCadastro.NomeMae = lMotorista.NomeMae;
            lCadastro.NomePai = lMotorista.NomePai;
            lCadastro.CNH = lMotorista.NumeroCNH;
            lCadastro.RegistroCNH = lMotorista.NumeroRegistroCNH == 0 ? null : lMotorista.NumeroRegistroCNH.ToString();
            lCadastro.CategoriaCNH = lMotorista.CategoriaCNH;
            lCadastro.UFCNH = lMotorista.CodigoExternoUFCNH;
            lCadastro.ValidadeCNH = Data(lMotorista.DataVencimentoCNH);
            lCadastro.Endereco = lMotorista.EnderecoRua;
            lCadastro.Numero = lMotorista.EnderecoNumero;
            lCadastro.Complemento = lMotorista.EnderecoComplemento;
            lCadastro.Bairro = lMotorista.EnderecoBairro;
            lCadastro.CEP = lMotorista.EnderecoCep;
            lCadastro.CodIBGECidade = lMotorista.EnderecoCidadeCodigoIBGE;
            lCadastro.UF = lMotorista.EnderecoEstado;
            lCadastro.FoneDDD = lMotorista.DDDFone1;
            lCadastro.Fone = lMotorista.Fone1;
            lCadastro.CelularDDD = lMotorista.DDDFone2;
            lCadastro.Celular = lMotorista.Fone2;
            lCadastro.Perfil = lMotorista.CodigoExternoPerfilProfissional;
            lCadastro.Documentos = pDocumentos;
            return lCadastro;
        }
        #endregion
    }
}
