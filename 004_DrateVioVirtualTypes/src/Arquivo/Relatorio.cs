using System;
using System.Data;

namespace DrateVio.Virtual.Types.Arquivo
{
	[Serializable()]
	public class Relatorio : BaseTypes
	{
	}
}
