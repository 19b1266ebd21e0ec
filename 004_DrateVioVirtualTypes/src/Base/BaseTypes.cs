using System;
using System.ComponentModel;

namespace DrateVio.Virtual.Types
{
    /// <summary>
    /// Base of every table-mapped type: the setters of its AtributoCampo properties raise
    /// PropertyChanging with the old and new value, then PropertyChanged.
    /// </summary>
    [Serializable]
    public abstract class BaseTypes : INotifyPropertyChanging, INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanging(string pPropriedade, object pValorAntigo, object pValorNovo)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(pPropriedade));
        }

        protected void OnPropertyChanged(string pPropriedade)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(pPropriedade));
        }
    }
}
