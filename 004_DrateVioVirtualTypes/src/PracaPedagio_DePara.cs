/*
 * Maps one string column, codigodepara, onto a BaseTypes subclass whose setter wraps each
 * assignment with OnPropertyChanging and OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class PracaPedagio_DePara : BaseTypes
	{
		private string _CodigodePara;

		/// <summary>
		/// Flagged Obrigatorio, yet the string field starts as null until something sets it.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigodepara", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.String)]
		public string CodigodePara
		{
			get { return _CodigodePara; }
			set
			{
				OnPropertyChanging("CodigodePara", _CodigodePara, value);
				this._CodigodePara = value;
				OnPropertyChanged("CodigodePara");
			}
		}
	}
}
