// STAND-IN (stubs/): the provider manifest of the EF6 provider stand-in (see NpgsqlServices.cs):
// the PostgreSQL store types that QuickConfigParametro's entities use (int4, text) and their
// mapping to and from the EDM types.
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;

namespace Npgsql
{
    /// <summary>
    /// Maps only int4 and text, in both directions; any other type throws NotSupportedException,
    /// whereas the real EntityFramework6.Npgsql manifest also maps int2, int8, bool, numeric,
    /// timestamp and more.
    /// </summary>
    public class NpgsqlManifesto : DbXmlEnabledProviderManifest
    {
        #region Campos de Classe

        public const string Token = "PostgreSQL";

        private const string Tipos =
            "<ProviderManifest Namespace=\"Npgsql\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\">" +
            "<Types>" +
            "<Type Name=\"int4\" PrimitiveTypeKind=\"Int32\" />" +
            "<Type Name=\"text\" PrimitiveTypeKind=\"String\"><FacetDescriptions>" +
            "<MaxLength DefaultValue=\"1073741823\" Constant=\"true\" /><Unicode DefaultValue=\"true\" Constant=\"true\" />" +
            "<FixedLength DefaultValue=\"false\" Constant=\"true\" /></FacetDescriptions></Type>" +
            "</Types>" +
            "</ProviderManifest>";

        #endregion

        #region Construtores

        public NpgsqlManifesto() : base(XmlReader.Create(new StringReader(Tipos))) { }

        #endregion

        #region Métodos

        public override TypeUsage GetEdmType(TypeUsage pTipoBanco)
        {
            switch (pTipoBanco.EdmType.Name)
            {
                case "int4":
                    return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.Int32));
                case "text":
                    return TypeUsage.CreateStringTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.String), true, false);
            }
            throw new NotSupportedException("Tipo do PostgreSQL não previsto: " + pTipoBanco.EdmType.Name);
        }

        public override TypeUsage GetStoreType(TypeUsage pTipoEdm)
        {
            switch (((PrimitiveType)pTipoEdm.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int32:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["int4"]);
                case PrimitiveTypeKind.String:
                    return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["text"], true, false);
            }
            throw new NotSupportedException("Tipo sem correspondente no PostgreSQL: " + pTipoEdm.EdmType.Name);
        }

        /// <summary>The store schema (used by database-first tools) is not part of this stand-in.</summary>
        protected override XmlReader GetDbInformation(string pInformacao)
        {
            // This stub throws for every request, where the real provider returns its store schema
            // definitions.
            throw new ProviderIncompatibleException("Informação não disponível: " + pInformacao);
        }

        #endregion
    }
}
