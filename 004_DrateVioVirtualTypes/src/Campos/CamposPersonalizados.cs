using System;

namespace DrateVio.Virtual.Types.Campos
{
	/// <summary>The names of the custom fields (a registration's columns beyond its own, see BaseTypes.GetCustomFieldValue) the integrations read.</summary>
	public static class CamposPersonalizados
	{
		/// <summary>A contract party's contact person.</summary>
		public enum Participante
		{
			NomeContato,
			CargoContato,
			CPFCNPJContato,
			TelefoneFixoContato,
			CelularContato,
			EmailContato,
			DataNascimentoContato,
			IdentidadeContato,
			OrgaoExpedicaoIdentidadeContato
		}

		/// <summary>A registration's city.</summary>
		public enum Cidade
		{
			CidadeCodigoIBGE
		}
	}
}
