using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DesacordoPrestacaoServico : BaseTypes
	{
		private int _Sequencia;
		private string _ChaveAcesso;

		[AtributoCampo(NomeCampo = "sequencia", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Sequencia
		{
			get { return _Sequencia; }
			set
			{
				OnPropertyChanging("Sequencia", _Sequencia, value);
				this._Sequencia = value;
				OnPropertyChanged("Sequencia");
			}
		}

		[AtributoCampo(NomeCampo = "chaveacesso", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ChaveAcesso
		{
			get { return _ChaveAcesso; }
			set
			{
				OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value);
				this._ChaveAcesso = value;
				OnPropertyChanged("ChaveAcesso");
			}
		}
	}
}
