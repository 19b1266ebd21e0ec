/*
 * Serializable holder for one Sigla string, which is null until assigned.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Serie
	{
		public string Sigla { get; set; }
	}
}
