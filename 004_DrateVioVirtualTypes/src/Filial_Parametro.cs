using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Filial_Parametro : BaseTypes
	{
		public string Chavecomunicacaonfse { get; set; }
		public int? EmitirManifestacaoDestinatario { get; set; }
	}
}
