using System;

namespace DrateVio.Virtual.Types.EasyDoc
{
	[Serializable]
	public class Resultado
	{
		public string big_thumbnail { get; set; }
		public string extension { get; set; }
		public string name { get; set; }
		public string s3_key { get; set; }
	}
}
