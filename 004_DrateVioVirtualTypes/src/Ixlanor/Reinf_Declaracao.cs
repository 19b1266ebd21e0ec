/*
 * Holds a Reinf declaration key: company, group, environment type and idreinfdeclaracao. Each is a
 * required, column-mapped property whose setter notifies before and after the store.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao : BaseTypes
	{
		private int _Empresa;
		private int _Grupo;
		/// <summary>
		/// A plain int with no enum, so this class accepts any value, and it starts at 0.
		/// </summary>
		private int _TipoAmbiente;
		/// <summary>
		/// An int8 to match the long property. Like every field here it is marked Obrigatorio, so
		/// none can be null.
		/// </summary>
		private long _idreiNFdeclaRacao;

		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Empresa
		{
			get { return _Empresa; }
			set
			{
				// OnPropertyChanging sees the old value before the store, and OnPropertyChanged
				// fires after it.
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

		[AtributoCampo(NomeCampo = "tipoambiente", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int TipoAmbiente
		{
			get { return _TipoAmbiente; }
			set
			{
				OnPropertyChanging("TipoAmbiente", _TipoAmbiente, value);
				this._TipoAmbiente = value;
				OnPropertyChanged("TipoAmbiente");
			}
		}

		[AtributoCampo(NomeCampo = "idreinfdeclaracao", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long idreiNFdeclaRacao
		{
			get { return _idreiNFdeclaRacao; }
			set
			{
				OnPropertyChanging("idreiNFdeclaRacao", _idreiNFdeclaRacao, value);
				this._idreiNFdeclaRacao = value;
				OnPropertyChanged("idreiNFdeclaRacao");
			}
		}
	}
}
