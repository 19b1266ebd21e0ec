using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
    /// <summary>
    /// Maps a property of a type deriving from BaseTypes to a column of its table: the column's
    /// name, SQL type, size, decimals, whether it is (part of) the primary key, required, its
    /// default value and the ADO.NET type of its parameter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class AtributoCampo : Attribute
    {
        public string NomeCampo { get; set; }
        public string TipoSql { get; set; }
        public int TamanhoSql { get; set; }
        public bool PrimaryKey { get; set; }
        public int Decimais { get; set; }
        public bool Obrigatorio { get; set; }
        public object ValorPadrao { get; set; }
        public DbType DbType { get; set; }
    }
}
