/*
 * Holds extra personal registration data (a driver's licence category, registration number and
 * expiry date, and a PIS number) as BaseTypes properties, each tied by an AtributoCampo to a
 * lowercase column with its SQL type and whether it is required. Each setter calls
 * OnPropertyChanging, writes the backing field, then calls OnPropertyChanged, so the base class
 * sees every assignment, even one that repeats the current value.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Cadastro_Continua : BaseTypes
	{
		private string _CategoriaCarteiraHabilitacao;
		private string _NumeroRegistroCarteiraHabilitacao;
		private string _NumeroPIS;
		private DateTime _DtVencimentoCarteiraHabilitacao;

		[AtributoCampo(NomeCampo = "categoriacarteirahabilitacao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CategoriaCarteiraHabilitacao
		{
			get { return _CategoriaCarteiraHabilitacao; }
			set
			{
				// The field still holds the old value at this point, so the old and new values
				// passed here differ; writing the field first would pass the new value twice.
				OnPropertyChanging("CategoriaCarteiraHabilitacao", _CategoriaCarteiraHabilitacao, value);
				this._CategoriaCarteiraHabilitacao = value;
				OnPropertyChanged("CategoriaCarteiraHabilitacao");
			}
		}

		[AtributoCampo(NomeCampo = "numeroregistrocarteirahabilitacao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NumeroRegistroCarteiraHabilitacao
		{
			get { return _NumeroRegistroCarteiraHabilitacao; }
			set
			{
				OnPropertyChanging("NumeroRegistroCarteiraHabilitacao", _NumeroRegistroCarteiraHabilitacao, value);
				this._NumeroRegistroCarteiraHabilitacao = value;
				OnPropertyChanged("NumeroRegistroCarteiraHabilitacao");
			}
		}

		[AtributoCampo(NomeCampo = "numeropis", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NumeroPIS
		{
			get { return _NumeroPIS; }
			set
			{
				OnPropertyChanging("NumeroPIS", _NumeroPIS, value);
				this._NumeroPIS = value;
				OnPropertyChanged("NumeroPIS");
			}
		}

		/// <summary>
		/// The only required field and the only timestamp in the class; as a non-nullable DateTime
		/// it reads DateTime.MinValue when never assigned, never null.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtvencimentocarteirahabilitacao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtVencimentoCarteiraHabilitacao
		{
			get { return _DtVencimentoCarteiraHabilitacao; }
			set
			{
				OnPropertyChanging("DtVencimentoCarteiraHabilitacao", _DtVencimentoCarteiraHabilitacao, value);
				this._DtVencimentoCarteiraHabilitacao = value;
				OnPropertyChanged("DtVencimentoCarteiraHabilitacao");
			}
		}
	}
}
