/*
 * Maps an alert row tied to a pre-risk-management entry, with an inclusion time, an action code
 * and two long links; the setters report old and new values to BaseTypes before storing and the
 * name after.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable()]
	public class GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso : BaseTypes
	{
		/// <summary>
		/// DtInc is a non-nullable DateTime, so an instance never assigned one holds
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _DtInc;
		private int _Acao;
		private long _idPreGerenciamentoRisco;
		private int _id;
		private long _idGerenciadoraRiscoalerta;

		[AtributoCampo(NomeCampo = "dtinc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtInc
		{
			get { return _DtInc; }
			set
			{
				OnPropertyChanging("DtInc", _DtInc, value);
				this._DtInc = value;
				OnPropertyChanged("DtInc");
			}
		}

		/// <summary>
		/// Required int4 action code; the setter accepts any integer, because no range is checked
		/// here.
		/// </summary>
		[AtributoCampo(NomeCampo = "acao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Acao
		{
			get { return _Acao; }
			set
			{
				OnPropertyChanging("Acao", _Acao, value);
				this._Acao = value;
				OnPropertyChanged("Acao");
			}
		}

		/// <summary>
		/// This int8 column is mapped to long, the same width as the id of
		/// GerarDocumentoAutomatico_PreGerenciamentoRisco.
		/// </summary>
		[AtributoCampo(NomeCampo = "idpregerenciamentorisco", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long idPreGerenciamentoRisco
		{
			get { return _idPreGerenciamentoRisco; }
			set
			{
				OnPropertyChanging("idPreGerenciamentoRisco", _idPreGerenciamentoRisco, value);
				this._idPreGerenciamentoRisco = value;
				OnPropertyChanged("idPreGerenciamentoRisco");
			}
		}

		/// <summary>
		/// This id is int4, narrower than the two int8 link columns beside it; values above
		/// Int32.MaxValue do not fit.
		/// </summary>
		[AtributoCampo(NomeCampo = "id", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int id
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
		/// Required int8 column; 0 is also what an unset long reads as, so a missing link cannot be
		/// told from zero.
		/// </summary>
		[AtributoCampo(NomeCampo = "idgerenciadorariscoalerta", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long idGerenciadoraRiscoalerta
		{
			get { return _idGerenciadoraRiscoalerta; }
			set
			{
				OnPropertyChanging("idGerenciadoraRiscoalerta", _idGerenciadoraRiscoalerta, value);
				this._idGerenciadoraRiscoalerta = value;
				OnPropertyChanged("idGerenciadoraRiscoalerta");
			}
		}
	}
}
