using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class GerenciadoraRisco_Alerta : BaseTypes
	{
		private int _AcaoPreGerenciamentoRisco;
		private DateTime _DtInc;
		private int _idGerenciadoraRisco;

		[AtributoCampo(NomeCampo = "acaopregerenciamentorisco", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int AcaoPreGerenciamentoRisco
		{
			get { return _AcaoPreGerenciamentoRisco; }
			set
			{
				OnPropertyChanging("AcaoPreGerenciamentoRisco", _AcaoPreGerenciamentoRisco, value);
				this._AcaoPreGerenciamentoRisco = value;
				OnPropertyChanged("AcaoPreGerenciamentoRisco");
			}
		}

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

		[AtributoCampo(NomeCampo = "idgerenciadorarisco", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int idGerenciadoraRisco
		{
			get { return _idGerenciadoraRisco; }
			set
			{
				OnPropertyChanging("idGerenciadoraRisco", _idGerenciadoraRisco, value);
				this._idGerenciadoraRisco = value;
				OnPropertyChanged("idGerenciadoraRisco");
			}
		}
	}
}
