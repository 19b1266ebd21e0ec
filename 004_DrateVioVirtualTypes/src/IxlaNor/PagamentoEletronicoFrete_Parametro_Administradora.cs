using System;

namespace DrateVio.Virtual.Types.IxlaNor
{
	/// <summary>An administrator registered for the company (table ixlanor.pagamentoeletronicofrete_parametro_administradora).</summary>
	[Serializable]
	public class PagamentoEletronicoFrete_Parametro_Administradora
	{
		public int? AmbienteIntegracaoAdministradora { get; set; }
	}
}
