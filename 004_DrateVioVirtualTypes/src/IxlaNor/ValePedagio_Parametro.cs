/*
 * Maps the form name and autorformulario to their columns with AtributoCampo. Each setter wraps
 * the store in OnPropertyChanging and OnPropertyChanged calls.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.IxlaNor
{
	/// <summary>
	/// The print form of the unit's toll vouchers (ixlanor.valepedagio_parametro).
	/// </summary>
	[Serializable()]
	public class ValePedagio_Parametro : BaseTypes
	{
		private string _NomeFormulario;
		/// <summary>
		/// Nullable int4, so an unset value stays null instead of 0.
		/// </summary>
		private int? _autorFormulario;

		[AtributoCampo(NomeCampo = "nomeformulario", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeFormulario
		{
			get { return _NomeFormulario; }
			set
			{
				// The old value is still in the field while this runs. OnPropertyChanged follows
				// the store.
				OnPropertyChanging("NomeFormulario", _NomeFormulario, value);
				this._NomeFormulario = value;
				OnPropertyChanged("NomeFormulario");
			}
		}

		[AtributoCampo(NomeCampo = "autorformulario", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? autorFormulario
		{
			get { return _autorFormulario; }
			set
			{
				OnPropertyChanging("autorFormulario", _autorFormulario, value);
				this._autorFormulario = value;
				OnPropertyChanged("autorFormulario");
			}
		}
	}
}
