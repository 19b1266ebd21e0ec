using System;
using System.Data;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable()]
	public class Integracaofusion_Carga : BaseTypes
	{
		private DateTime _DtInc;
		private int _Empresa;
		private int _Grupo;
		private int _Situacao;
		private int _SituacaoConfirmacaoFusion;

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

		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Empresa
		{
			get { return _Empresa; }
			set
			{
				OnPropertyChanging("Empresa", _Empresa, value);
				this._Empresa = value;
				OnPropertyChanged("Empresa");
			}
		}

		[AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Grupo
		{
			get { return _Grupo; }
			set
			{
				OnPropertyChanging("Grupo", _Grupo, value);
				this._Grupo = value;
				OnPropertyChanged("Grupo");
			}
		}

		[AtributoCampo(NomeCampo = "situacao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Situacao
		{
			get { return _Situacao; }
			set
			{
				OnPropertyChanging("Situacao", _Situacao, value);
				this._Situacao = value;
				OnPropertyChanged("Situacao");
			}
		}

		[AtributoCampo(NomeCampo = "situacaoconfirmacaofusion", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int SituacaoConfirmacaoFusion
		{
			get { return _SituacaoConfirmacaoFusion; }
			set
			{
				OnPropertyChanging("SituacaoConfirmacaoFusion", _SituacaoConfirmacaoFusion, value);
				this._SituacaoConfirmacaoFusion = value;
				OnPropertyChanged("SituacaoConfirmacaoFusion");
			}
		}
	}
}
