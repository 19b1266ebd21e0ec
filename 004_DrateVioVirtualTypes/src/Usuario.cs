/*
 * Plain serializable holder of a single string auto-property, null until set.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Usuario
	{
		public string EmailRetornoPesquisaGerenciadoraRisco { get; set; }
	}
}
