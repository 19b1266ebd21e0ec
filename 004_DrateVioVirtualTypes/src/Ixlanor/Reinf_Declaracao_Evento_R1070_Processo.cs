/*
 * Holds one mapped record using the same pattern as the other types here. Each column is a private
 * field behind a property with an AtributoCampo attribute, and each setter calls
 * OnPropertyChanging with the old and new value, stores the value, then calls OnPropertyChanged.
 * Reinf_Declaracao_Evento_R1070 keeps a list of these objects. idProcesso is a separate nullable
 * column, and nothing in this class sets it from that parent.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R1070_Processo : BaseTypes
	{
		/// <summary>
		/// Starts at 25, the same number the attribute gives as ValorPadrao, so a new object
		/// carries that key until a caller assigns another. Changing one number without the other
		/// makes the field and the attribute disagree.
		/// </summary>
		private long _id = 25;
		private Nullable<System.Int64> _idProcesso;
		private Nullable<System.DateTime> _DtInc;
		private Nullable<System.DateTime> _DtAlt;
		private string _codsusp;
		private Nullable<System.Int32> _indsusp;
		private Nullable<System.DateTime> _Dtdecisao;
		private string _indDeposito;


		[AtributoCampo(NomeCampo = "id", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = 25, DbType = DbType.Int64)]
		public long id
		{
			get { return _id; }
			set
			{
				OnPropertyChanging("id", _id, value);
				this._id = value;
				OnPropertyChanged("id");
			}
		}

		/// <summary>
		/// Nullable and not required; the setter accepts null or any long and does not look for a
		/// matching record.
		/// </summary>
		[AtributoCampo(NomeCampo = "idprocesso", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public Nullable<System.Int64> idProcesso
		{
			get { return _idProcesso; }
			set
			{
				OnPropertyChanging("idProcesso", _idProcesso, value);
				this._idProcesso = value;
				OnPropertyChanged("idProcesso");
			}
		}

		[AtributoCampo(NomeCampo = "dtinc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public Nullable<System.DateTime> DtInc
		{
			get { return _DtInc; }
			set
			{
				OnPropertyChanging("DtInc", _DtInc, value);
				this._DtInc = value;
				OnPropertyChanged("DtInc");
			}
		}

		[AtributoCampo(NomeCampo = "dtalt", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public Nullable<System.DateTime> DtAlt
		{
			get { return _DtAlt; }
			set
			{
				OnPropertyChanging("DtAlt", _DtAlt, value);
				this._DtAlt = value;
				OnPropertyChanged("DtAlt");
			}
		}

		/// <summary>
		/// Described as 14 characters; the setter stores longer strings without trimming them.
		/// </summary>
		[AtributoCampo(NomeCampo = "codsusp", TipoSql = "varchar", TamanhoSql = 14, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string codsusp
		{
			get { return _codsusp; }
			set
			{
				OnPropertyChanging("codsusp", _codsusp, value);
				this._codsusp = value;
				OnPropertyChanged("codsusp");
			}
		}

		[AtributoCampo(NomeCampo = "indsusp", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public Nullable<System.Int32> indsusp
		{
			get { return _indsusp; }
			set
			{
				OnPropertyChanging("indsusp", _indsusp, value);
				this._indsusp = value;
				OnPropertyChanged("indsusp");
			}
		}

		/// <summary>
		/// The only property in this class with SQL type date and DbType.Date rather than
		/// timestamp. A date column keeps no time of day, so a time part would be lost once stored
		/// there, while the property itself keeps the full DateTime.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtdecisao", TipoSql = "date", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Date)]
		public Nullable<System.DateTime> Dtdecisao
		{
			get { return _Dtdecisao; }
			set
			{
				OnPropertyChanging("Dtdecisao", _Dtdecisao, value);
				this._Dtdecisao = value;
				OnPropertyChanged("Dtdecisao");
			}
		}

		/// <summary>
		/// This string column has size 0, as the numeric and date columns here do, so unlike
		/// codsusp's 14 the attribute gives it no length.
		/// </summary>
		[AtributoCampo(NomeCampo = "inddeposito", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string indDeposito
		{
			get { return _indDeposito; }
			set
			{
				OnPropertyChanging("indDeposito", _indDeposito, value);
				this._indDeposito = value;
				OnPropertyChanged("indDeposito");
			}
		}


	}
}
