using DrateVio.Virtual.Types.Ixlanor;

namespace DrateVio.Virtual.Services.EFDReinf
{
    /// <summary>
    /// A handler of one EFD-Reinf layout version, chosen by EFDReinf.GetReinf from the configured
    /// version: it sends a batch and asks for the reply to a declaration's closing event (R-2099).
    /// </summary>
    public interface IEFDReinf
    {
        RetornoWSDrateVio ProcessaLoteReinf(int grupo, int empresa, string uf, int tipoDocumento, long numeroLote, long codigoUsuario);

        RetornoWSDrateVio ConsultaRetornoFechamento(long idDeclaracao, long codigoUsuario);
    }
}
