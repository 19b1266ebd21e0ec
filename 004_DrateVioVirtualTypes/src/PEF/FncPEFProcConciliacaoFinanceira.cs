using System;

namespace DrateVio.Virtual.Types.PEF
{
	/// <summary>What the database made of one financial reconciliation record of an administrator (fnc_pef_proc_conciliacao_financeira).</summary>
	[Serializable]
	public class FncPEFProcConciliacaoFinanceira
	{
		public bool Erro { get; set; }
		public string Mensagem { get; set; }
	}
}
