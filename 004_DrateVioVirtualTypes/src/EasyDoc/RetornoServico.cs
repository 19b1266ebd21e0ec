using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.EasyDoc
{
	[Serializable]
	public class RetornoServico
	{
		public List<DrateVio.Virtual.Types.EasyDoc.Status> Status { get; set; }
	}
}
