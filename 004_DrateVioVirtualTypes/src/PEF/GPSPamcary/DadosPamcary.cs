using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
	/// <summary>
	/// A request to GPS Pamcary: only the fields that were set are sent (Pamcard asks
	/// CampoFoiAlterado with the property's name in lower case), so one request type serves every
	/// operation that fills part of it.
	/// </summary>
	[Serializable]
	public abstract class DadosPamcary
	{
		private readonly Dictionary<string, object> campos = new Dictionary<string, object>();

		public bool CampoFoiAlterado(string pCampo)
		{
			return campos.ContainsKey(pCampo.ToLower());
		}

		protected T Ler<T>(string pCampo)
		{
			object lValor;
			return campos.TryGetValue(pCampo.ToLower(), out lValor) ? (T)lValor : default(T);
		}

		protected void Gravar(string pCampo, object pValor)
		{
			campos[pCampo.ToLower()] = pValor;
		}
	}
}
