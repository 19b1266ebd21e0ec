/*
 * A plain serializable record that holds the URLHomologacao and URLProducao addresses under one
 * id.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_URLWebService
	{
		public int id { get; set; }
		public string URLHomologacao { get; set; }
		public string URLProducao { get; set; }
	}
}
