/*
 * Holds one record of amounts tied to an activity code as a serializable entity: five nullable
 * decimal amounts, a string code and a long id, each behind a property whose AtributoCampo
 * attribute names its column. Setters call OnPropertyChanging with the old and new value before
 * storing, and OnPropertyChanged after. None of them checks the value. No amount is derived from
 * another here; each is stored exactly as assigned.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_Atividade_Economica : BaseTypes
	{
		/// <summary>
		/// All five amounts are decimal?, so null marks an amount that was not supplied, which is
		/// distinct from 0; each maps to a numeric column with Decimais = 2.
		/// </summary>
		private decimal? _vlrCPRBapur;
		private decimal? _vlrRecbrutaAtividade;
		private decimal? _vlradicRecbruta;
		private decimal? _vlrbccprb;
		private decimal? _vlrexcRecbruta;
		private string _codAtividadeEconomica;
		/// <summary>
		/// A plain long, so it reads 0 until set even though its column is marked not required;
		/// unlike the amounts, it cannot hold null.
		/// </summary>
		private long _idreiNFdeclaRacaoEventoAtividade;

		/// <summary>
		/// The setter keeps whatever precision it is given; for example, 100.005 is stored
		/// unchanged, since Decimais = 2 is only declared in the attribute.
		/// </summary>
		[AtributoCampo(NomeCampo = "vlrcprbapur", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrCPRBapur
		{
			get { return _vlrCPRBapur; }
			set
			{
				OnPropertyChanging("vlrCPRBapur", _vlrCPRBapur, value);
				this._vlrCPRBapur = value;
				OnPropertyChanged("vlrCPRBapur");
			}
		}

		[AtributoCampo(NomeCampo = "vlrrecbrutaatividade", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrRecbrutaAtividade
		{
			get { return _vlrRecbrutaAtividade; }
			set
			{
				OnPropertyChanging("vlrRecbrutaAtividade", _vlrRecbrutaAtividade, value);
				this._vlrRecbrutaAtividade = value;
				OnPropertyChanged("vlrRecbrutaAtividade");
			}
		}

		[AtributoCampo(NomeCampo = "vlradicrecbruta", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlradicRecbruta
		{
			get { return _vlradicRecbruta; }
			set
			{
				OnPropertyChanging("vlradicRecbruta", _vlradicRecbruta, value);
				this._vlradicRecbruta = value;
				OnPropertyChanged("vlradicRecbruta");
			}
		}

		[AtributoCampo(NomeCampo = "vlrbccprb", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrbccprb
		{
			get { return _vlrbccprb; }
			set
			{
				OnPropertyChanging("vlrbccprb", _vlrbccprb, value);
				this._vlrbccprb = value;
				OnPropertyChanged("vlrbccprb");
			}
		}

		[AtributoCampo(NomeCampo = "vlrexcrecbruta", TipoSql = "numeric", TamanhoSql = 0, PrimaryKey = false, Decimais = 2, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Decimal)]
		public decimal? vlrexcRecbruta
		{
			get { return _vlrexcRecbruta; }
			set
			{
				OnPropertyChanging("vlrexcRecbruta", _vlrexcRecbruta, value);
				this._vlrexcRecbruta = value;
				OnPropertyChanged("vlrexcRecbruta");
			}
		}

		[AtributoCampo(NomeCampo = "codatividadeeconomica", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string codAtividadeEconomica
		{
			get { return _codAtividadeEconomica; }
			set
			{
				OnPropertyChanging("codAtividadeEconomica", _codAtividadeEconomica, value);
				this._codAtividadeEconomica = value;
				OnPropertyChanged("codAtividadeEconomica");
			}
		}

		/// <summary>
		/// The column name is the property name lowercased (idreiNFdeclaRacaoEventoAtividade
		/// becomes idreinfdeclaracaoeventoatividade), and the column has PrimaryKey = false.
		/// </summary>
		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventoatividade", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacaoEventoAtividade
		{
			get { return _idreiNFdeclaRacaoEventoAtividade; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacaoEventoAtividade", _idreiNFdeclaRacaoEventoAtividade, value);
				this._idreiNFdeclaRacaoEventoAtividade = value;
				OnPropertyChanged("idreiNFdeclaRacaoEventoAtividade");
			}
		}
	}
}
