/*
 * A record of a numbered item: a long Sequencia, NumeroGerenciamentoRisco as text, its year
 * anoGerenciamentoRisco and an int SituacaoPreGerenciamentoRisco. Each setter reports the name,
 * the old value and the new value to OnPropertyChanging, stores the field, then calls
 * OnPropertyChanged. No setter skips an unchanged value.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class GerenciamentoRisco : BaseTypes
	{
		private long _Sequencia;
		private int _SituacaoPreGerenciamentoRisco;
		private string _NumeroGerenciamentoRisco;
		private int _anoGerenciamentoRisco;

		/// <summary>
		/// int8 and DbType.Int64 match the long field, so Sequencia can go past int.MaxValue
		/// (2147483647).
		/// </summary>
		[AtributoCampo(NomeCampo = "sequencia", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long Sequencia
		{
			get { return _Sequencia; }
			set
			{
				OnPropertyChanging("Sequencia", _Sequencia, value);
				this._Sequencia = value;
				OnPropertyChanged("Sequencia");
			}
		}

		[AtributoCampo(NomeCampo = "situacaopregerenciamentorisco", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int SituacaoPreGerenciamentoRisco
		{
			get { return _SituacaoPreGerenciamentoRisco; }
			set
			{
				OnPropertyChanging("SituacaoPreGerenciamentoRisco", _SituacaoPreGerenciamentoRisco, value);
				this._SituacaoPreGerenciamentoRisco = value;
				OnPropertyChanged("SituacaoPreGerenciamentoRisco");
			}
		}

		/// <summary>
		/// This is text rather than a number and is marked Obrigatorio = false, so it may be null
		/// while the three numeric fields are required.
		/// </summary>
		[AtributoCampo(NomeCampo = "numerogerenciamentorisco", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NumeroGerenciamentoRisco
		{
			get { return _NumeroGerenciamentoRisco; }
			set
			{
				OnPropertyChanging("NumeroGerenciamentoRisco", _NumeroGerenciamentoRisco, value);
				this._NumeroGerenciamentoRisco = value;
				OnPropertyChanged("NumeroGerenciamentoRisco");
			}
		}

		[AtributoCampo(NomeCampo = "anogerenciamentorisco", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int anoGerenciamentoRisco
		{
			get { return _anoGerenciamentoRisco; }
			set
			{
				// This is called before the write, so the hook receives the previous year next to
				// the new one.
				OnPropertyChanging("anoGerenciamentoRisco", _anoGerenciamentoRisco, value);
				this._anoGerenciamentoRisco = value;
				OnPropertyChanged("anoGerenciamentoRisco");
			}
		}
	}
}
