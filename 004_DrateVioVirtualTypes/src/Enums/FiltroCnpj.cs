using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>
	/// The party of a bill of lading (conhecimento) whose CNPJ a period's selection compares with the
	/// client's; each member names the column that holds that party's CNPJ.
	/// </summary>
	public enum FiltroCnpj
	{
		Remetente,
		Destinatario,
		Consignatario,
		Expedidor,
		Recebedor,
		Tomador
	}
}
