/*
 * Maps three required int columns to tracked properties; as plain ints, each reads 0 on a new
 * object until set. The class declares no PrimaryKey property. Columns of a loaded row beyond
 * these three go to the custom fields that BaseTypes keeps, and GetCustomFieldValue reads them
 * ignoring case.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Arquivo
{
	/// <summary>
	/// A printer paper type (arquivo.tipopapelimpressora); a customized one (Customizado 1) has its own height and width.
	/// </summary>
	[Serializable()]
	public class TipoPapelImpressora : BaseTypes
	{
		private int _Customizado;
		private int _Altura;
		private int _Largura;

		[AtributoCampo(NomeCampo = "customizado", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Customizado
		{
			get { return _Customizado; }
			set
			{
				OnPropertyChanging("Customizado", _Customizado, value);
				this._Customizado = value;
				OnPropertyChanged("Customizado");
			}
		}

		/// <summary>
		/// Altura and Largura are plain ints with no unit shown; a type that is not customized
		/// still holds them, reading 0 when never set.
		/// </summary>
		[AtributoCampo(NomeCampo = "altura", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Altura
		{
			get { return _Altura; }
			set
			{
				OnPropertyChanging("Altura", _Altura, value);
				this._Altura = value;
				OnPropertyChanged("Altura");
			}
		}

		[AtributoCampo(NomeCampo = "largura", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Largura
		{
			get { return _Largura; }
			set
			{
				OnPropertyChanging("Largura", _Largura, value);
				this._Largura = value;
				OnPropertyChanged("Largura");
			}
		}
	}
}
