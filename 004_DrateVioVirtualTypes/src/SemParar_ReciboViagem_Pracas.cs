/*
 * Plain settable data whose first seven fields have the same names and types as fields of
 * SemParar_ReciboViagem, so rows of the two types can be paired on them; Tarifa is a string.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class SemParar_ReciboViagem_Pracas
	{
		public int DiferenciadorSequencia { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public long NumeroViagem { get; set; }
		public int Sequencia { get; set; }
		public int Unidade { get; set; }
		public string Nomeconcessionaria { get; set; }
		public string NomepRaca { get; set; }
		public string NomerodoVia { get; set; }
		public string Placa { get; set; }
		public int SequenciaPRaca { get; set; }
		public string Tag { get; set; }
		public string Tarifa { get; set; }
	}
}
