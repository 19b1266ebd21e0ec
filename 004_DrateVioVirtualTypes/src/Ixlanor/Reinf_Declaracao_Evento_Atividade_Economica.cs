using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_Atividade_Economica : BaseTypes
	{
		private int? _vlrCPRBapur;
		private int? _vlrRecbrutaAtividade;
		private int? _vlradicRecbruta;
		private int? _vlrbccprb;
		private int? _vlrexcRecbruta;
		private string _codAtividadeEconomica;
		private string _idreiNFdeclaRacaoEventoAtividade;

		[AtributoCampo(NomeCampo = "vlrcprbapur", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? vlrCPRBapur
		{
			get { return _vlrCPRBapur; }
			set
			{
				OnPropertyChanging("vlrCPRBapur", _vlrCPRBapur, value);
				this._vlrCPRBapur = value;
				OnPropertyChanged("vlrCPRBapur");
			}
		}

		[AtributoCampo(NomeCampo = "vlrrecbrutaatividade", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? vlrRecbrutaAtividade
		{
			get { return _vlrRecbrutaAtividade; }
			set
			{
				OnPropertyChanging("vlrRecbrutaAtividade", _vlrRecbrutaAtividade, value);
				this._vlrRecbrutaAtividade = value;
				OnPropertyChanged("vlrRecbrutaAtividade");
			}
		}

		[AtributoCampo(NomeCampo = "vlradicrecbruta", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? vlradicRecbruta
		{
			get { return _vlradicRecbruta; }
			set
			{
				OnPropertyChanging("vlradicRecbruta", _vlradicRecbruta, value);
				this._vlradicRecbruta = value;
				OnPropertyChanged("vlradicRecbruta");
			}
		}

		[AtributoCampo(NomeCampo = "vlrbccprb", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? vlrbccprb
		{
			get { return _vlrbccprb; }
			set
			{
				OnPropertyChanging("vlrbccprb", _vlrbccprb, value);
				this._vlrbccprb = value;
				OnPropertyChanged("vlrbccprb");
			}
		}

		[AtributoCampo(NomeCampo = "vlrexcrecbruta", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? vlrexcRecbruta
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

		[AtributoCampo(NomeCampo = "idreinfdeclaracaoeventoatividade", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string idreiNFdeclaRacaoEventoAtividade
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
