using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.EFDReinf.v1_03_02.EFDReinf
{
    /// <summary>
    /// The EFD-Reinf handler of the layout 1.03.02, chosen by Services.EFDReinf.EFDReinf.GetReinf: the
    /// 1.04.00 handler's jobs, with its documents written and read in the 1.03.02 namespaces.
    /// </summary>
    public class EFDReinf : DrateVio.Virtual.Services.EFDReinf.v1_04_00.EFDReinf.EFDReinf
    {
        #region Construtores
        public EFDReinf(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        protected override string Versao => "v1_03_02";
    }
}
