using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Filial
	{
		public string Cnpj { get; set; }
		public string CnpjHomologacaoEfrete { get; set; }
		public bool HasRow { get; set; }
	}
}
