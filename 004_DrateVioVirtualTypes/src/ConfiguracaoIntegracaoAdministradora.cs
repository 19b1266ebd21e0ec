/*
 * Extends ConfiguracaoIntegracao with the flag AtivarResolucao58672019 and an optional IxlaNor.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class ConfiguracaoIntegracaoAdministradora : ConfiguracaoIntegracao
	{
		public bool AtivarResolucao58672019 { get; set; }
		public int? IxlaNor { get; set; }
	}
}
