/*
 * Wraps a single optional varchar column, categoriaveiculo, as a BaseTypes entity whose setter
 * raises change notifications.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class AdministradoraPEF_CategoriaVeiculo : BaseTypes
	{
		private string _CategoriaVeiculo;

		[AtributoCampo(NomeCampo = "categoriaveiculo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CategoriaVeiculo
		{
			get { return _CategoriaVeiculo; }
			set
			{
				// The field still holds the old value here, so both values reach the notification.
				OnPropertyChanging("CategoriaVeiculo", _CategoriaVeiculo, value);
				this._CategoriaVeiculo = value;
				OnPropertyChanged("CategoriaVeiculo");
			}
		}
	}
}
