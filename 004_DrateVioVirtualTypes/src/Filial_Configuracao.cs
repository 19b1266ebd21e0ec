/*
 * Holds one setting, the NFS-e return directory, with no column attribute and no change
 * notification.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Filial_Configuracao
	{
		public string DiretorioRetornoNFSe { get; set; }
	}
}
