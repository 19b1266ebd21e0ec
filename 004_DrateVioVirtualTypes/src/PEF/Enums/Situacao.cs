using System;

namespace DrateVio.Virtual.Types.PEF.Enums
{
	/// <summary>Where a freight contract stands at its administrator, as the system records it (pagamentoeletronicofrete.situacao).</summary>
	public enum Situacao
	{
		EmPreenchimento = 1,
		Incompleta = 2,
		DeclaradaITP = 3,
		Encerrada = 4,
		Cancelada = 5,
		Estornado = 6
	}
}
