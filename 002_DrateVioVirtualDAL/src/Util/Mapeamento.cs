using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.DAL.Util
{
    /// <summary>
    /// Maps rows to objects: a column goes to the property whose AtributoCampo.NomeCampo names it,
    /// else to the property of that name (case ignored); a column that fits no property is kept
    /// as a custom field of a BaseTypes (GetCustomFieldValue). A loaded object has HasRow set (the
    /// property of BaseTypes or of its own), and a loaded BaseTypes starts with no changed fields.
    /// </summary>
    internal static class Mapeamento
    {
        #region Campos
        internal class Campo
        {
            internal PropertyInfo Propriedade;
            internal AtributoCampo Atributo;
        }
        #endregion

        #region Metodos
        /// <summary>The properties of pTipo that carry an AtributoCampo.</summary>
        internal static List<Campo> Campos(Type pTipo)
        {
            return pTipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(p => new Campo { Propriedade = p, Atributo = (AtributoCampo)Attribute.GetCustomAttribute(p, typeof(AtributoCampo), true) })
                .Where(c => c.Atributo != null && c.Propriedade.CanRead)
                .ToList();
        }

        /// <summary>
        /// The rows of pLeitor as pTipo: a List&lt;X&gt; of every row, or the first row as one X
        /// (a new X when there is none).
        /// </summary>
        internal static object Ler(DbDataReader pLeitor, Type pTipo)
        {
            Type lItem = ElementoDeLista(pTipo);
            if (lItem != null)
            {
                var lLista = (IList)Activator.CreateInstance(pTipo);
                while (pLeitor.Read())
                    lLista.Add(LerLinha(pLeitor, lItem));
                return lLista;
            }
            return pLeitor.Read() ? LerLinha(pLeitor, pTipo) : Activator.CreateInstance(pTipo);
        }

        private static Type ElementoDeLista(Type pTipo)
        {
            return pTipo.IsGenericType && pTipo.GetGenericTypeDefinition() == typeof(List<>) ? pTipo.GetGenericArguments()[0] : null;
        }

        private static object LerLinha(DbDataReader pLeitor, Type pTipo)
        {
            object lObjeto = Activator.CreateInstance(pTipo);
            PropertyInfo[] lPropriedades = pTipo.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            List<Campo> lCampos = Campos(pTipo);
            var lBase = lObjeto as BaseTypes;

            for (int i = 0; i < pLeitor.FieldCount; i++)
            {
                string lColuna = pLeitor.GetName(i);
                object lValor = pLeitor.GetValue(i);
                PropertyInfo lPropriedade = lCampos.Where(c => string.Equals(c.Atributo.NomeCampo, lColuna, StringComparison.OrdinalIgnoreCase)).Select(c => c.Propriedade).FirstOrDefault()
                    ?? lPropriedades.FirstOrDefault(p => string.Equals(p.Name, lColuna, StringComparison.OrdinalIgnoreCase));

                if (lPropriedade != null && lPropriedade.CanWrite)
                    lPropriedade.SetValue(lObjeto, Cast.ToType(lValor, lPropriedade.PropertyType), null);
                else if (lBase != null)
                    lBase.SetCustomFieldValue(lColuna, lValor);
            }

            // A type may declare its own HasRow (hiding the one of BaseTypes); both are set.
            PropertyInfo lHasRow = lPropriedades.FirstOrDefault(p => p.Name == "HasRow" && p.PropertyType == typeof(bool) && p.GetSetMethod() != null);
            if (lHasRow != null)
                lHasRow.SetValue(lObjeto, true, null);
            if (lBase != null)
            {
                lBase.HasRow = true;
                lBase.LimpaAlteracoes();
            }
            return lObjeto;
        }
        #endregion
    }
}
