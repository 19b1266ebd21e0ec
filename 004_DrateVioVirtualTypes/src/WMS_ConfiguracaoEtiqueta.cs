using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// The unit's printer and form for the WMS volume separation labels (wms_configuracaoetiqueta).
	/// </summary>
	[Serializable()]
	public class WMS_ConfiguracaoEtiqueta : BaseTypes
	{
		private int _Grupo;
		private int _Empresa;
		private int _Filial;
		private int _Unidade;
		private string _NomeImpressoraEtiquetaSeparacaoVolume;
		private string _NomeFormularioEtiquetaSeparacaoVolume;

		[AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		[AtributoCampo(NomeCampo = "nomeimpressoraetiquetaseparacaovolume", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeImpressoraEtiquetaSeparacaoVolume
		{
			get { return _NomeImpressoraEtiquetaSeparacaoVolume; }
			set
			{
				OnPropertyChanging("NomeImpressoraEtiquetaSeparacaoVolume", _NomeImpressoraEtiquetaSeparacaoVolume, value);
				this._NomeImpressoraEtiquetaSeparacaoVolume = value;
				OnPropertyChanged("NomeImpressoraEtiquetaSeparacaoVolume");
			}
		}

		[AtributoCampo(NomeCampo = "nomeformularioetiquetaseparacaovolume", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeFormularioEtiquetaSeparacaoVolume
		{
			get { return _NomeFormularioEtiquetaSeparacaoVolume; }
			set
			{
				OnPropertyChanging("NomeFormularioEtiquetaSeparacaoVolume", _NomeFormularioEtiquetaSeparacaoVolume, value);
				this._NomeFormularioEtiquetaSeparacaoVolume = value;
				OnPropertyChanged("NomeFormularioEtiquetaSeparacaoVolume");
			}
		}
	}
}
