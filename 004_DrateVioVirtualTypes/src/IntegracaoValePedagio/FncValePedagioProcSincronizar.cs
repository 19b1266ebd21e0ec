using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio
{
	/// <summary>What the database made of a voucher's state read back from its administrator (fnc_valepedagio_proc_sincronizar).</summary>
	[Serializable]
	public class FncValePedagioProcSincronizar
	{
		public bool Erro { get; set; }
		public string Mensagem { get; set; }
	}
}
