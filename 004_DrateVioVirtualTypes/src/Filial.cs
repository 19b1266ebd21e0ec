/*
 * Holds a branch's CNPJ, a separate CNPJ for eFrete homologation and its state abbreviation as a
 * BaseTypes row. All three columns are optional varchar, and each setter notifies before and after
 * changing its field.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Filial : BaseTypes
	{
		private string _Cnpj;
		private string _CnpjHomologacaoEfrete;
		private string _Uf;

		[AtributoCampo(NomeCampo = "cnpj", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Cnpj
		{
			get { return _Cnpj; }
			set
			{
				OnPropertyChanging("Cnpj", _Cnpj, value);
				this._Cnpj = value;
				OnPropertyChanged("Cnpj");
			}
		}

		/// <summary>
		/// This is a column distinct from cnpj, and setting one property never changes the other.
		/// </summary>
		[AtributoCampo(NomeCampo = "cnpjhomologacaoefrete", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjHomologacaoEfrete
		{
			get { return _CnpjHomologacaoEfrete; }
			set
			{
				OnPropertyChanging("CnpjHomologacaoEfrete", _CnpjHomologacaoEfrete, value);
				this._CnpjHomologacaoEfrete = value;
				OnPropertyChanged("CnpjHomologacaoEfrete");
			}
		}
		/// <summary>
		/// The column name uf matches the NomeCampo that Estado.Sigla uses.
		/// </summary>
		[AtributoCampo(NomeCampo = "uf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Uf
		{
			get { return _Uf; }
			set
			{
				OnPropertyChanging("Uf", _Uf, value);
				this._Uf = value;
				OnPropertyChanged("Uf");
			}
		}
	}
}
