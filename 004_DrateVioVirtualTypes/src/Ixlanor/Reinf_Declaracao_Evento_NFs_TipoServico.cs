/*
 * Holds one record of service-type amounts as a serializable entity: one string and nine nullable
 * decimal amounts, each behind a property whose AtributoCampo attribute names a numeric or varchar
 * column. The class has no id property. Each setter calls OnPropertyChanging with the old and new
 * value, stores the value, then calls OnPropertyChanged. No total, base or retained amount is
 * computed from the others here; each holds whatever was last assigned.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_NFs_TipoServico : BaseTypes
	{
		/// <summary>
		/// None of the ten columns is marked required, and every field is a reference or nullable
		/// type, so a freshly created record has every property null.
		/// </summary>
		private string _TipoServico;
		private decimal? _vlrAdicional;
		private decimal? _vlrBaseret;
		private decimal? _vlrRetencao;
		/// <summary>
		/// The three amounts suffixed 15, 20 and 25 are separate columns; setting one does not
		/// change the others or add to them.
		/// </summary>
		private decimal? _vlrServicos15;
		private decimal? _vlrServicos20;
		private decimal? _vlrServicos25;
		private decimal? _vlrnreTprInc;
		private decimal? _vlrnretadic;
		private decimal? _vlrretsub;

		[AtributoCampo(NomeCampo = "tiposervico", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TipoServico
		{
			get { return _TipoServico; }
			set
			{
				OnPropertyChanging("TipoServico", _TipoServico, value);
				this._TipoServico = value;
				OnPropertyChanged("TipoServico");
			}
		}

		[AtributoCampo(NomeCampo = "vlradicional", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrAdicional
		{
			get { return _vlrAdicional; }
			set
			{
				OnPropertyChanging("vlrAdicional", _vlrAdicional, value);
				this._vlrAdicional = value;
				OnPropertyChanged("vlrAdicional");
			}
		}

		[AtributoCampo(NomeCampo = "vlrbaseret", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrBaseret
		{
			get { return _vlrBaseret; }
			set
			{
				OnPropertyChanging("vlrBaseret", _vlrBaseret, value);
				this._vlrBaseret = value;
				OnPropertyChanged("vlrBaseret");
			}
		}

		[AtributoCampo(NomeCampo = "vlrretencao", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrRetencao
		{
			get { return _vlrRetencao; }
			set
			{
				OnPropertyChanging("vlrRetencao", _vlrRetencao, value);
				this._vlrRetencao = value;
				OnPropertyChanged("vlrRetencao");
			}
		}

		/// <summary>
		/// Each amount maps to a numeric column with Decimais = 2, but the setter stores the value
		/// unrounded, so 33.333 remains 33.333.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrservicos15", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrServicos15
		{
			get { return _vlrServicos15; }
			set
			{
				OnPropertyChanging("vlrServicos15", _vlrServicos15, value);
				this._vlrServicos15 = value;
				OnPropertyChanged("vlrServicos15");
			}
		}

		[AtributoCampo(NomeCampo = "vlrservicos20", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrServicos20
		{
			get { return _vlrServicos20; }
			set
			{
				OnPropertyChanging("vlrServicos20", _vlrServicos20, value);
				this._vlrServicos20 = value;
				OnPropertyChanged("vlrServicos20");
			}
		}

		[AtributoCampo(NomeCampo = "vlrservicos25", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrServicos25
		{
			get { return _vlrServicos25; }
			set
			{
				OnPropertyChanging("vlrServicos25", _vlrServicos25, value);
				this._vlrServicos25 = value;
				OnPropertyChanged("vlrServicos25");
			}
		}

		/// <summary>
		/// The property name and the column name differ only in case: vlrnreTprInc is stored as
		/// vlrnretprinc, while the literal passed to the hooks keeps the property's mixed case.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrnretprinc", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrnreTprInc
		{
			get { return _vlrnreTprInc; }
			set
			{
				OnPropertyChanging("vlrnreTprInc", _vlrnreTprInc, value);
				this._vlrnreTprInc = value;
				OnPropertyChanged("vlrnreTprInc");
			}
		}

		[AtributoCampo(NomeCampo = "vlrnretadic", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrnretadic
		{
			get { return _vlrnretadic; }
			set
			{
				OnPropertyChanging("vlrnretadic", _vlrnretadic, value);
				this._vlrnretadic = value;
				OnPropertyChanged("vlrnretadic");
			}
		}

		[AtributoCampo(NomeCampo = "vlrretsub", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrretsub
		{
			get { return _vlrretsub; }
			set
			{
				// Like every setter in this class, this one runs even when the new value equals
				// the old one; for example, assigning null over null still raises both calls.
				OnPropertyChanging("vlrretsub", _vlrretsub, value);
				this._vlrretsub = value;
				OnPropertyChanged("vlrretsub");
			}
		}
	}
}
