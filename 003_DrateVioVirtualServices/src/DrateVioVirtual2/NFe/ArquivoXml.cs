/*
 * Exposes NF-e XML export at the service layer by handing each request to the BLL ArquivoXml
 * class. Each call opens that BLL object on the shared connection and disposes it once the string
 * is returned. Two methods take an access key directly, and the third first looks the key up from
 * an outgoing invoice.
 */
namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe {
	public class ArquivoXml : DrateVio.Virtual.BLL.BaseBLL {
		public ArquivoXml (DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao) : base (pConexao) { }

		public string ExportXml (string pChaveAcessoDocumento) {
			using (DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml bll = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml (this.Conexao)) {
				return bll.ExportarNFeProc (pChaveAcessoDocumento);
			}
		}

		public string ExportXmlCancelamento(string pChaveAcessoDocumento) {
			using (DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml bll = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml(this.Conexao)) {
				return bll.ExportarProcEventoCancNFe(pChaveAcessoDocumento);
			}
		}

		public string DistribuicaoCancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero) {
			// Only the ChaveAcessoNFe column is loaded, and the eight arguments pick out the
			// invoice. Its key then feeds the same cancellation export that ExportXmlCancelamento
			// uses.
			using (DrateVio.Virtual.Types.NotaFiscalSaida nfs = new DrateVio.Virtual.BLL.NotaFiscalSaida(this.Conexao).AddColumn(DrateVio.Virtual.Types.Enums.Columns.NotaFiscalSaida.ChaveAcessoNFe).Select(pGrupo,pEmpresa,pFilial,pUnidade,pCnpjCpfCodigoEmissor,pDiferenciadorNumero,pSerie,pNumero)) {
				using (DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml bll = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.ArquivoXml(this.Conexao)) {
					return bll.ExportarProcEventoCancNFe(nfs.ChaveAcessoNFe);
				}
			}
		}
	}
}
