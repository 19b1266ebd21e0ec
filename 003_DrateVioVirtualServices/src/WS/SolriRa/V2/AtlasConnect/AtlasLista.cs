using System;
using System.Web;

namespace DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "http://connect.atlasgr.com.br/soap/Atlas")]
    public abstract class AtlasLista<T> : AtlasResponse
    {

        private T[] dadosField;

        public T[] dados
        {
            get
            {
                return this.dadosField;
            }
            set
            {
                this.dadosField = value;
            }
        }
    }
}
