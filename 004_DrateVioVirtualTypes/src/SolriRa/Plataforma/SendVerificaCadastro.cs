using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.SolriRa.Plataforma
{
	/// <summary>The lookup (consulta_status_grs) of a trip's driver and vehicles at one risk manager through the platform.</summary>
	[Serializable]
	public class SendVerificaCadastro
	{
		public string gerenciadora { get; set; }
		public string cnpj_embarcador { get; set; }
		public string cpf_motorista { get; set; }
		public List<string> placas { get; set; }
	}
}
