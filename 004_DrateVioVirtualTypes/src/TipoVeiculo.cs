/*
 * A vehicle type mapped to database int4 columns through AtributoCampo: standard kind, type,
 * traction and axle count. Each setter calls OnPropertyChanging with the old and new value, stores
 * the value, then calls OnPropertyChanged, so BaseTypes sees every change. The nested Enums.Padrao
 * lists the standard kinds, numbered 1 to 7.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class TipoVeiculo : BaseTypes
	{
		private int? _Padrao;
		private int _Tipo;
		private int _Tracao;
		private int? _QuantidadeEixos;

		/// <summary>
		/// Padrao is nullable and not required (Obrigatorio = false), so the column may hold null.
		/// </summary>
		[AtributoCampo(NomeCampo = "padrao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Padrao
		{
			get { return _Padrao; }
			set
			{
				OnPropertyChanging("Padrao", _Padrao, value);
				this._Padrao = value;
				OnPropertyChanged("Padrao");
			}
		}

		/// <summary>
		/// Required (Obrigatorio = true); as a plain int, an unset value reads as 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "tipo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Tipo
		{
			get { return _Tipo; }
			set
			{
				OnPropertyChanging("Tipo", _Tipo, value);
				this._Tipo = value;
				OnPropertyChanged("Tipo");
			}
		}

		[AtributoCampo(NomeCampo = "tracao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Tracao
		{
			get { return _Tracao; }
			set
			{
				OnPropertyChanging("Tracao", _Tracao, value);
				this._Tracao = value;
				OnPropertyChanged("Tracao");
			}
		}

		[AtributoCampo(NomeCampo = "quantidadeeixos", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? QuantidadeEixos
		{
			get { return _QuantidadeEixos; }
			set
			{
				OnPropertyChanging("QuantidadeEixos", _QuantidadeEixos, value);
				this._QuantidadeEixos = value;
				OnPropertyChanged("QuantidadeEixos");
			}
		}

		
		/// <summary>
		/// Nested in TipoVeiculo, so code refers to it as TipoVeiculo.Enums.
		/// </summary>
		public static class Enums
		{
			/// <summary>The standard kind of a vehicle type (Padrao).</summary>
			public enum Padrao
			{
				Cavalo = 1,
				Bitrem = 2,
				Rodotrem = 3,
				TremRodoviárioDeCarga = 4,
				TremDuploRodoviárioDeCarga = 5,
				TritremDeCarga = 6,
				PorteFlutuanteCarga = 7
			}
		}
	}
}
