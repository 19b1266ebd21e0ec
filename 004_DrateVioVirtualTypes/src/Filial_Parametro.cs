using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Filial_Parametro : BaseTypes
	{
		public string Chavecomunicacaonfse { get; set; }
		public int? EmitirManifestacaoDestinatario { get; set; }

		/// <summary>How the recipient's NF-e are searched (MD-e): 2 goes on from the last NSU already read, any other value from the start.</summary>
		[AtributoCampo(NomeCampo = "ibuscarmdedocumentoemitidoconta", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = System.Data.DbType.Int32)]
		public int? BuscarDocumentos { get; set; }
	}
}
