using System;
using System.Collections.Generic;
using System.ComponentModel;
using DrateVio.Virtual.DAL.BancoDados;

namespace DrateVio.Virtual.Types
{
    /// <summary>
    /// Base of every table-mapped type: the setters of its AtributoCampo properties raise
    /// PropertyChanging with the old and new value, then PropertyChanged. The properties set
    /// since the object was loaded are its changed fields (what an Update writes); the columns of
    /// a loaded row that fit no property are its custom fields. HasRow tells a loaded row from the
    /// new object that a select gives when no row matches.
    /// </summary>
    [Serializable]
    public abstract class BaseTypes : INotifyPropertyChanging, INotifyPropertyChanged, IDisposable
    {
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [NonSerialized]
        private HashSet<string> camposAlterados;

        [NonSerialized]
        private Dictionary<string, object> camposCustomizados;

        protected void OnPropertyChanging(string pPropriedade, object pValorAntigo, object pValorNovo)
        {
            (this.camposAlterados ?? (this.camposAlterados = new HashSet<string>())).Add(pPropriedade);
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(pPropriedade));
        }

        protected void OnPropertyChanged(string pPropriedade)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(pPropriedade));
        }

        /// <summary>True when the object was read from a row of the database.</summary>
        public bool HasRow { get; internal set; }

        #region Campos alterados
        /// <summary>The names of the properties set since the object was loaded or created.</summary>
        internal ICollection<string> CamposAlterados
        {
            get { return (ICollection<string>)this.camposAlterados ?? new string[0]; }
        }

        internal void LimpaAlteracoes()
        {
            this.camposAlterados = null;
        }
        #endregion

        #region Campos customizados
        /// <summary>
        /// The value of the loaded column pNome (case ignored) that fits no property, as T; the
        /// default of T when the row had no such column or it was null.
        /// </summary>
        public T GetCustomFieldValue<T>(string pNome)
        {
            object lValor = null;
            if (this.camposCustomizados != null)
                this.camposCustomizados.TryGetValue(pNome, out lValor);
            return (T)Cast.ToType(lValor, typeof(T));
        }

        internal void SetCustomFieldValue(string pNome, object pValor)
        {
            (this.camposCustomizados ?? (this.camposCustomizados = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)))[pNome] = pValor;
        }
        #endregion

        #region Valores especiais
        [NonSerialized]
        private Dictionary<string, Enums.BancoDados.SpecialValues> valoresEspeciais;

        /// <summary>Column pColuna is written with the database's value pValor (e.g. its current date and time).</summary>
        public void AddSpecialValues(string pColuna, Enums.BancoDados.SpecialValues pValor)
        {
            (this.valoresEspeciais ?? (this.valoresEspeciais = new Dictionary<string, Enums.BancoDados.SpecialValues>(StringComparer.OrdinalIgnoreCase)))[pColuna] = pValor;
        }

        /// <summary>The columns given by AddSpecialValues, with their values.</summary>
        internal IDictionary<string, Enums.BancoDados.SpecialValues> ValoresEspeciais
        {
            get { return (IDictionary<string, Enums.BancoDados.SpecialValues>)this.valoresEspeciais ?? new Dictionary<string, Enums.BancoDados.SpecialValues>(); }
        }
        #endregion

        #region Dispose
        /// <summary>Lets go of the subscribers, the changed fields and the custom fields.</summary>
        public void Dispose()
        {
            this.PropertyChanging = null;
            this.PropertyChanged = null;
            this.camposAlterados = null;
            this.camposCustomizados = null;
            this.valoresEspeciais = null;
        }
        #endregion
    }
}
