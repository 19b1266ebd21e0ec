using System;
using System.Data;

namespace DrateVio.Virtual.Types.Manutencao
{
	/// <summary>
	/// A parameter of a service (manutencao.gerenciamentoservico_parametro), as QuickConfigParametro
	/// edits it; its value is text, read by the service in the form it expects.
	/// </summary>
	[Serializable()]
	public class GerenciamentoServico_Parametro : BaseTypes
	{
		private string _ValorParametro;

		[AtributoCampo(NomeCampo = "valorparametro", TipoSql = "varchar", TamanhoSql = 4000, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ValorParametro
		{
			get { return _ValorParametro; }
			set
			{
				OnPropertyChanging("ValorParametro", _ValorParametro, value);
				this._ValorParametro = value;
				OnPropertyChanged("ValorParametro");
			}
		}
	}
}
