/*
 * Holds a city's optional IBGE code as an int? tied to column codigoibge; null stays null rather
 * than reading 0, and changes are reported to BaseTypes.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Cidade_Parametro : BaseTypes
	{
		private int? _CodigoIBGE;

		[AtributoCampo(NomeCampo = "codigoibge", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CodigoIBGE
		{
			get { return _CodigoIBGE; }
			set
			{
				OnPropertyChanging("CodigoIBGE", _CodigoIBGE, value);
				this._CodigoIBGE = value;
				OnPropertyChanged("CodigoIBGE");
			}
		}
	}
}
