/*
 * A record of a CodigoTipoOperacaoGerenciadoraRisco and its Descricao under idGerenciadoraRisco,
 * built like the other BaseTypes records. Each setter hands the name, the old value and the new
 * value to OnPropertyChanging, writes the private field, then calls OnPropertyChanged. No setter
 * checks whether the value is unchanged. Unlike GerenciadoraRisco_TipoEndereco, it keeps only
 * DtInc and has no DtAlt.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class GerenciadoraRisco_TipoOperacao : BaseTypes
	{
		private DateTime _DtInc;
		private int _id;
		private int _idGerenciadoraRisco;
		private string _CodigoTipoOperacaoGerenciadoraRisco;
		private string _Descricao;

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
		/// TipoSql int4 and DbType.Int32 both describe a 32-bit integer, which matches the C# int
		/// property.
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

		[AtributoCampo(NomeCampo = "idgerenciadorarisco", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int idGerenciadoraRisco
		{
			get { return _idGerenciadoraRisco; }
			set
			{
				// The hook gets the old value first, so swapping these lines would hand it the new
				// value twice.
				OnPropertyChanging("idGerenciadoraRisco", _idGerenciadoraRisco, value);
				this._idGerenciadoraRisco = value;
				OnPropertyChanged("idGerenciadoraRisco");
			}
		}

		/// <summary>
		/// This is the only property here with a length: TamanhoSql = 50 for this varchar, where
		/// the others give 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigotipooperacaogerenciadorarisco", TipoSql = "varchar", TamanhoSql = 50, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoTipoOperacaoGerenciadoraRisco
		{
			get { return _CodigoTipoOperacaoGerenciadoraRisco; }
			set
			{
				OnPropertyChanging("CodigoTipoOperacaoGerenciadoraRisco", _CodigoTipoOperacaoGerenciadoraRisco, value);
				this._CodigoTipoOperacaoGerenciadoraRisco = value;
				OnPropertyChanged("CodigoTipoOperacaoGerenciadoraRisco");
			}
		}

		[AtributoCampo(NomeCampo = "descricao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Descricao
		{
			get { return _Descricao; }
			set
			{
				OnPropertyChanging("Descricao", _Descricao, value);
				this._Descricao = value;
				OnPropertyChanged("Descricao");
			}
		}
	}
}
