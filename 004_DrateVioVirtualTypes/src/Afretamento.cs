/*
 * Maps one table row to properties whose AtributoCampo attributes name its columns; the six int
 * properties from Grupo to Numero are all marked PrimaryKey and together identify a row. Each
 * setter goes through BaseTypes. OnPropertyChanging records the property name and raises
 * PropertyChanging while the old value is still held. The field is then assigned, and
 * OnPropertyChanged raises PropertyChanged, so handlers of the first event read the old value and
 * handlers of the second read the new one. The events and the name sets are NonSerialized, so a
 * serialized copy keeps the values but starts with no changed fields.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// A charter document (afretamento): its key, the vehicle's owner, its issuer and its automatic print state.
	/// </summary>
	[Serializable()]
	public class Afretamento : BaseTypes
	{
		/// <summary>
		/// Backing fields of the key parts. As plain ints they read 0 on a new object until set,
		/// and a part that is never set never enters the changed fields.
		/// </summary>
		private int _Grupo;
		private int _Empresa;
		private int _Filial;
		private int _Unidade;
		private int _DiferenciadorNumero;
		private int _Numero;
		/// <summary>
		/// The only reference-typed column; null is allowed, since the attribute has Obrigatorio
		/// false.
		/// </summary>
		private string _CnpjCpfCodigoVeiculo;
		/// <summary>
		/// Nullable because the column is optional, so null means no issuing user; the key parts
		/// can't hold null.
		/// </summary>
		private int? _UsuarioEmissor;

		[AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Grupo
		{
			get { return _Grupo; }
			set
			{
				// The name is recorded even when value equals _Grupo, so assigning a loaded value
				// back still counts as a change.
				OnPropertyChanging("Grupo", _Grupo, value);
				this._Grupo = value;
				OnPropertyChanged("Grupo");
			}
		}

		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		[AtributoCampo(NomeCampo = "filial", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Filial
		{
			get { return _Filial; }
			set
			{
				OnPropertyChanging("Filial", _Filial, value);
				this._Filial = value;
				OnPropertyChanged("Filial");
			}
		}

		[AtributoCampo(NomeCampo = "unidade", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Unidade
		{
			get { return _Unidade; }
			set
			{
				OnPropertyChanging("Unidade", _Unidade, value);
				this._Unidade = value;
				OnPropertyChanged("Unidade");
			}
		}

		[AtributoCampo(NomeCampo = "diferenciadornumero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int DiferenciadorNumero
		{
			get { return _DiferenciadorNumero; }
			set
			{
				OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value);
				this._DiferenciadorNumero = value;
				OnPropertyChanged("DiferenciadorNumero");
			}
		}

		[AtributoCampo(NomeCampo = "numero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		[AtributoCampo(NomeCampo = "cnpjcpfcodigoveiculo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoVeiculo
		{
			get { return _CnpjCpfCodigoVeiculo; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoVeiculo", _CnpjCpfCodigoVeiculo, value);
				this._CnpjCpfCodigoVeiculo = value;
				OnPropertyChanged("CnpjCpfCodigoVeiculo");
			}
		}

		[AtributoCampo(NomeCampo = "usuarioemissor", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? UsuarioEmissor
		{
			get { return _UsuarioEmissor; }
			set
			{
				OnPropertyChanging("UsuarioEmissor", _UsuarioEmissor, value);
				this._UsuarioEmissor = value;
				OnPropertyChanged("UsuarioEmissor");
			}
		}
	}
}
