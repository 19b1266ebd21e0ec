using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class NotaFiscalSaida : BaseTypes
	{
		private string _ChaveAcessoNFe;
		private string _CnpjCpfCodigo;
		private int _Numero;

		[AtributoCampo(NomeCampo = "chaveacessonfe", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ChaveAcessoNFe
		{
			get { return _ChaveAcessoNFe; }
			set
			{
				OnPropertyChanging("ChaveAcessoNFe", _ChaveAcessoNFe, value);
				this._ChaveAcessoNFe = value;
				OnPropertyChanged("ChaveAcessoNFe");
			}
		}

		[AtributoCampo(NomeCampo = "cnpjcpfcodigo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigo
		{
			get { return _CnpjCpfCodigo; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigo", _CnpjCpfCodigo, value);
				this._CnpjCpfCodigo = value;
				OnPropertyChanged("CnpjCpfCodigo");
			}
		}

		[AtributoCampo(NomeCampo = "numero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Numero
		{
			get { return _Numero; }
			set
			{
				OnPropertyChanging("Numero", _Numero, value);
				this._Numero = value;
				OnPropertyChanged("Numero");
			}
		}
	}
}
