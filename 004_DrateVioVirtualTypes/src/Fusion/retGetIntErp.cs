/*
 * An integration record: type, plate, recording date, an optional code, and delivery rows held as
 * untyped name-value dictionaries.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.Fusion
{
	[Serializable]
	public class retGetIntErp
	{
		public string TIPO_INT { get; set; }
		public string placa { get; set; }
		public DateTime t10_data_grava { get; set; }
		public int? CODIGO_INT { get; set; }
		public List<Dictionary<string, object>> entregas { get; set; }
	}
}
