using System;

namespace DrateVio.Virtual.Types.Enums
{
	/// <summary>
	/// Kinds of query logged by BLL.LogSistema.GeraLogConsultas. The callers log the documents'
	/// transmissions to the authority as 1; a service status query is 2.
	/// </summary>
	public enum TipoConsulta
	{
		StatusServico = 2
	}
}
