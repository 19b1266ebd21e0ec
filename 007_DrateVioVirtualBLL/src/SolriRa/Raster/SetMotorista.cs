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
            GerenciamentoRiscoSelectMotoristaRetorno lMotorista;
            R.SetMotorista lCadastro = Pessoa<R.SetMotorista>(pConfiguracao, pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista, out lMotorista);
            lCadastro.CPF = pMotorista;
            lCadastro.DataEmissaoRG = Data(lMotorista.DataEmissaoDocumento);
            lCadastro.CNH = lMotorista.NumeroCNH;
            lCadastro.RegistroCNH = lMotorista.NumeroRegistroCNH == 0 ? null : lMotorista.NumeroRegistroCNH.ToString();
            lCadastro.CategoriaCNH = lMotorista.CategoriaCNH;
            lCadastro.UFCNH = lMotorista.CodigoExternoUFCNH;
            lCadastro.ValidadeCNH = Data(lMotorista.DataVencimentoCNH);
            lCadastro.Perfil = lMotorista.CodigoExternoPerfilProfissional;
            lCadastro.Documentos = pDocumentos;
            return lCadastro;
        }
        #endregion
    }
}
