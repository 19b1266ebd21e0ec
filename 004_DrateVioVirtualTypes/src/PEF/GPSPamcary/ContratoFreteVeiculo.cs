/*
 * Carries a vehicle's plate for GPS Pamcary through the base class's field store.
 */
using System;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
	[Serializable]
	public class ContratoFreteVeiculo : DadosPamcary
	{
		/// <summary>
		/// Exactly seven uppercase letters or digits, with no hyphen.
		/// </summary>
		[AtributoCampoPEF(Nome = "placa", ValidadorRegex = "^[A-Z0-9]{7}$")]
		public string Placa { get { return Ler<string>("Placa"); } set { Gravar("Placa", value); } }
	}
}
