/*
 * Plain carrier of a service invoice's identifying numbers and state; ints are 0 on a new
 * instance, while CodigoUsuario is nullable so an absent user code reads as null.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class NotaFiscalServico
	{
		public int DiferenciadorNumero { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int Numero { get; set; }
		public int Serie { get; set; }
		public int SituacaoNFSe { get; set; }
		public int Unidade { get; set; }
		public string CnpjCpfCodigo { get; set; }
		public int? CodigoUsuario { get; set; }
		public int EmissaoEletronica { get; set; }
	}
}
