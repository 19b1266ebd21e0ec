/*
 * Holds one message returned for a GNRE transmission: its code and description, the inclusion and
 * return timestamps, and iDTransmissao, a long like Gnre_Transmissao.id. Each property wraps a
 * private field and is mapped by AtributoCampo. Changes are reported through OnPropertyChanging
 * before each store and OnPropertyChanged after it.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Gnre_Transmissao_Retorno : BaseTypes
	{
		/// <summary>
		/// Non-nullable int8 marked Obrigatorio, so an unset code reads 0, not null.
		/// </summary>
		private long _CodigoMensagem;
		private string _DescricaoMensagem;
		private DateTime _DtInc;
		/// <summary>
		/// Obrigatorio like DtInc. Both hold DateTime.MinValue until assigned.
		/// </summary>
		private DateTime _DtRetorno;
		private long _iDTransmissao;
		/// <summary>
		/// An int4, while iDTransmissao and Gnre_Transmissao.id are int8.
		/// </summary>
		private int _id;

		[AtributoCampo(NomeCampo = "codigomensagem", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long CodigoMensagem
		{
			get { return _CodigoMensagem; }
			set
			{
				// The handler runs before the store and gets the old value as an argument and
				// still in the field.
				OnPropertyChanging("CodigoMensagem", _CodigoMensagem, value);
				this._CodigoMensagem = value;
				OnPropertyChanged("CodigoMensagem");
			}
		}

		[AtributoCampo(NomeCampo = "descricaomensagem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string DescricaoMensagem
		{
			get { return _DescricaoMensagem; }
			set
			{
				OnPropertyChanging("DescricaoMensagem", _DescricaoMensagem, value);
				this._DescricaoMensagem = value;
				OnPropertyChanged("DescricaoMensagem");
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

		[AtributoCampo(NomeCampo = "dtretorno", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtRetorno
		{
			get { return _DtRetorno; }
			set
			{
				OnPropertyChanging("DtRetorno", _DtRetorno, value);
				this._DtRetorno = value;
				OnPropertyChanged("DtRetorno");
			}
		}

		[AtributoCampo(NomeCampo = "idtransmissao", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long iDTransmissao
		{
			get { return _iDTransmissao; }
			set
			{
				OnPropertyChanging("iDTransmissao", _iDTransmissao, value);
				this._iDTransmissao = value;
				OnPropertyChanged("iDTransmissao");
			}
		}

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
	}
}
