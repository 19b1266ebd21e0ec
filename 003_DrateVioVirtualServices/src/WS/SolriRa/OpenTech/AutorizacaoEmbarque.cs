namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class AutorizacaoEmbarque {
        
        private int cdClienteField;
        
        private Cavalo cavaloField;
        
        private Carreta carreta1Field;
        
        private Carreta carreta2Field;
        
        private Motorista motorista1Field;
        
        private Motorista motorista2Field;
        
        private string nrFoneCelField;
        
        private string nrDddCelMotField;
        
        private int cdCidOrigemField;
        
        private int cdCidDestinoField;
        
        private int cdRotaField;
        
        private int cdTranspField;
        
        private int cdEmbarcadorField;
        
        private int cdTipoOperacaoField;
        
        private decimal vlCargaField;
        
        private decimal pesoCargaField;
        
        private decimal distanciaTotalField;
        
        private string nrFrotaField;
        
        private string dtPrevIniField;
        
        private string dtPrevFimField;
        
        private string nrControleCargaField;
        
        private string dsControleViag1Field;
        
        private string dsControleViag2Field;
        
        private string dsControleViag3Field;
        
        private string dsControleViag4Field;
        
        private string dsControleViag5Field;
        
        private string dsControleViag6Field;
        
        private string dsControleViag7Field;
        
        private string dsControleViag8Field;
        
        private string dsControleViag9Field;
        
        private string dsControleViag10Field;
        
        private string dsNomeRespViagField;
        
        private string dsFone1RespViagField;
        
        private string dsFone2RespViagField;
        
        private System.Nullable<int> cdProgramacaoField;
        
        private Rota[] rotasField;
        
        private sgrIsca[] iscasField;
        
        private sgrProduto[] produtosField;
        
        private sgrPontoApoioViagem[] paradasField;
        
        private sgrDocumentoProdutosSeqV2[] documentosField;
        
        private sgrSensorTemperatura[] sensoresTemperaturaField;
        
        public int CdCliente {
            get {
                return this.cdClienteField;
            }
            set {
                this.cdClienteField = value;
            }
        }
        
        public Cavalo Cavalo {
            get {
                return this.cavaloField;
            }
            set {
                this.cavaloField = value;
            }
        }
        
        public Carreta Carreta1 {
            get {
                return this.carreta1Field;
            }
            set {
                this.carreta1Field = value;
            }
        }
        
        public Carreta Carreta2 {
            get {
                return this.carreta2Field;
            }
            set {
                this.carreta2Field = value;
            }
        }
        
        public Motorista Motorista1 {
            get {
                return this.motorista1Field;
            }
            set {
                this.motorista1Field = value;
            }
        }
        
        public Motorista Motorista2 {
            get {
                return this.motorista2Field;
            }
            set {
                this.motorista2Field = value;
            }
        }
        
        public string NrFoneCel {
            get {
                return this.nrFoneCelField;
            }
            set {
                this.nrFoneCelField = value;
            }
        }
        
        public string NrDddCelMot {
            get {
                return this.nrDddCelMotField;
            }
            set {
                this.nrDddCelMotField = value;
            }
        }
        
        public int CdCidOrigem {
            get {
                return this.cdCidOrigemField;
            }
            set {
                this.cdCidOrigemField = value;
            }
        }
        
        public int CdCidDestino {
            get {
                return this.cdCidDestinoField;
            }
            set {
                this.cdCidDestinoField = value;
            }
        }
        
        public int CdRota {
            get {
                return this.cdRotaField;
            }
            set {
                this.cdRotaField = value;
            }
        }
        
        public int CdTransp {
            get {
                return this.cdTranspField;
            }
            set {
                this.cdTranspField = value;
            }
        }
        
        public int CdEmbarcador {
            get {
                return this.cdEmbarcadorField;
            }
            set {
                this.cdEmbarcadorField = value;
            }
        }
        
        public int CdTipoOperacao {
            get {
                return this.cdTipoOperacaoField;
            }
            set {
                this.cdTipoOperacaoField = value;
            }
        }
        
        public decimal VlCarga {
            get {
                return this.vlCargaField;
            }
            set {
                this.vlCargaField = value;
            }
        }
        
        public decimal PesoCarga {
            get {
                return this.pesoCargaField;
            }
            set {
                this.pesoCargaField = value;
            }
        }
        
        public decimal DistanciaTotal {
            get {
                return this.distanciaTotalField;
            }
            set {
                this.distanciaTotalField = value;
            }
        }
        
        public string NrFrota {
            get {
                return this.nrFrotaField;
            }
            set {
                this.nrFrotaField = value;
            }
        }
        
        public string DtPrevIni {
            get {
                return this.dtPrevIniField;
            }
            set {
                this.dtPrevIniField = value;
            }
        }
        
        public string DtPrevFim {
            get {
                return this.dtPrevFimField;
            }
            set {
                this.dtPrevFimField = value;
            }
        }
        
        public string NrControleCarga {
            get {
                return this.nrControleCargaField;
            }
            set {
                this.nrControleCargaField = value;
            }
        }
        
        public string DsControleViag1 {
            get {
                return this.dsControleViag1Field;
            }
            set {
                this.dsControleViag1Field = value;
            }
        }
        
        public string DsControleViag2 {
            get {
                return this.dsControleViag2Field;
            }
            set {
                this.dsControleViag2Field = value;
            }
        }
        
        public string DsControleViag3 {
            get {
                return this.dsControleViag3Field;
            }
            set {
                this.dsControleViag3Field = value;
            }
        }
        
        public string DsControleViag4 {
            get {
                return this.dsControleViag4Field;
            }
            set {
                this.dsControleViag4Field = value;
            }
        }
        
        public string DsControleViag5 {
            get {
                return this.dsControleViag5Field;
            }
            set {
                this.dsControleViag5Field = value;
            }
        }
        
        public string DsControleViag6 {
            get {
                return this.dsControleViag6Field;
            }
            set {
                this.dsControleViag6Field = value;
            }
        }
        
        public string DsControleViag7 {
            get {
                return this.dsControleViag7Field;
            }
            set {
                this.dsControleViag7Field = value;
            }
        }
        
        public string DsControleViag8 {
            get {
                return this.dsControleViag8Field;
            }
            set {
                this.dsControleViag8Field = value;
            }
        }
        
        public string DsControleViag9 {
            get {
                return this.dsControleViag9Field;
            }
            set {
                this.dsControleViag9Field = value;
            }
        }
        
        public string DsControleViag10 {
            get {
                return this.dsControleViag10Field;
            }
            set {
                this.dsControleViag10Field = value;
            }
        }
        
        public string DsNomeRespViag {
            get {
                return this.dsNomeRespViagField;
            }
            set {
                this.dsNomeRespViagField = value;
            }
        }
        
        public string DsFone1RespViag {
            get {
                return this.dsFone1RespViagField;
            }
            set {
                this.dsFone1RespViagField = value;
            }
        }
        
        public string DsFone2RespViag {
            get {
                return this.dsFone2RespViagField;
            }
            set {
                this.dsFone2RespViagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CdProgramacao {
            get {
                return this.cdProgramacaoField;
            }
            set {
                this.cdProgramacaoField = value;
            }
        }
        
        public Rota[] Rotas {
            get {
                return this.rotasField;
            }
            set {
                this.rotasField = value;
            }
        }
        
        public sgrIsca[] Iscas {
            get {
                return this.iscasField;
            }
            set {
                this.iscasField = value;
            }
        }
        
        public sgrProduto[] Produtos {
            get {
                return this.produtosField;
            }
            set {
                this.produtosField = value;
            }
        }
        
        public sgrPontoApoioViagem[] Paradas {
            get {
                return this.paradasField;
            }
            set {
                this.paradasField = value;
            }
        }
        
        public sgrDocumentoProdutosSeqV2[] Documentos {
            get {
                return this.documentosField;
            }
            set {
                this.documentosField = value;
            }
        }
        
        public sgrSensorTemperatura[] SensoresTemperatura {
            get {
                return this.sensoresTemperaturaField;
            }
            set {
                this.sensoresTemperaturaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RotaModelo))]
    public class Rota {
        
        private LatLng[] latLngsField;
        
        private System.Nullable<int> cdRotaField;
        
        private System.Nullable<int> cdCliField;
        
        private System.Nullable<int> cdOpField;
        
        private System.Nullable<int> cdViagField;
        
        private System.Nullable<int> cdRotaModeloField;
        
        private System.Nullable<int> cdCidOrigemField;
        
        private System.Nullable<int> cdCidDestinoField;
        
        private System.Nullable<System.DateTime> dtFimField;
        
        private PontosRota[] pontosRotasField;
        
        private Trecho[] trechosField;
        
        private string polylineFullField;
        
        public LatLng[] LatLngs {
            get {
                return this.latLngsField;
            }
            set {
                this.latLngsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdRota {
            get {
                return this.cdRotaField;
            }
            set {
                this.cdRotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdCli {
            get {
                return this.cdCliField;
            }
            set {
                this.cdCliField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdOp {
            get {
                return this.cdOpField;
            }
            set {
                this.cdOpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdViag {
            get {
                return this.cdViagField;
            }
            set {
                this.cdViagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdRotaModelo {
            get {
                return this.cdRotaModeloField;
            }
            set {
                this.cdRotaModeloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdCidOrigem {
            get {
                return this.cdCidOrigemField;
            }
            set {
                this.cdCidOrigemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdCidDestino {
            get {
                return this.cdCidDestinoField;
            }
            set {
                this.cdCidDestinoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dtFim {
            get {
                return this.dtFimField;
            }
            set {
                this.dtFimField = value;
            }
        }
        
        public PontosRota[] PontosRotas {
            get {
                return this.pontosRotasField;
            }
            set {
                this.pontosRotasField = value;
            }
        }
        
        public Trecho[] Trechos {
            get {
                return this.trechosField;
            }
            set {
                this.trechosField = value;
            }
        }
        
        public string PolylineFull {
            get {
                return this.polylineFullField;
            }
            set {
                this.polylineFullField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class LatLng {
        
        private double latField;
        
        private double lngField;
        
        private System.Nullable<int> seqField;
        
        private string cidadeField;
        
        private string estadoField;
        
        public double lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        public double lng {
            get {
                return this.lngField;
            }
            set {
                this.lngField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Seq {
            get {
                return this.seqField;
            }
            set {
                this.seqField = value;
            }
        }
        
        public string cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        public string estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PontosRota {
        
        private int vlSeqField;
        
        private int cdApoioField;
        
        private string dsNomePontoField;
        
        private string dsTipoPontoField;
        
        private int cdTipoPontoField;
        
        private double latField;
        
        private double lngField;
        
        private double distanciaOrigemField;
        
        private double distanciaDestinoField;
        
        public int vlSeq {
            get {
                return this.vlSeqField;
            }
            set {
                this.vlSeqField = value;
            }
        }
        
        public int cdApoio {
            get {
                return this.cdApoioField;
            }
            set {
                this.cdApoioField = value;
            }
        }
        
        public string dsNomePonto {
            get {
                return this.dsNomePontoField;
            }
            set {
                this.dsNomePontoField = value;
            }
        }
        
        public string dsTipoPonto {
            get {
                return this.dsTipoPontoField;
            }
            set {
                this.dsTipoPontoField = value;
            }
        }
        
        public int cdTipoPonto {
            get {
                return this.cdTipoPontoField;
            }
            set {
                this.cdTipoPontoField = value;
            }
        }
        
        public double lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        public double lng {
            get {
                return this.lngField;
            }
            set {
                this.lngField = value;
            }
        }
        
        public double DistanciaOrigem {
            get {
                return this.distanciaOrigemField;
            }
            set {
                this.distanciaOrigemField = value;
            }
        }
        
        public double DistanciaDestino {
            get {
                return this.distanciaDestinoField;
            }
            set {
                this.distanciaDestinoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Trecho {
        
        private string municipioField;
        
        private string[] ruasField;
        
        public string Municipio {
            get {
                return this.municipioField;
            }
            set {
                this.municipioField = value;
            }
        }
        
        public string[] Ruas {
            get {
                return this.ruasField;
            }
            set {
                this.ruasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RotaModelo : Rota {
        
        private string dsRotaModeloField;
        
        private bool flSituacaoField;
        
        private System.Nullable<int> cdRotaCliField;
        
        public string dsRotaModelo {
            get {
                return this.dsRotaModeloField;
            }
            set {
                this.dsRotaModeloField = value;
            }
        }
        
        public bool flSituacao {
            get {
                return this.flSituacaoField;
            }
            set {
                this.flSituacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdRotaCli {
            get {
                return this.cdRotaCliField;
            }
            set {
                this.cdRotaCliField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class sgrIsca {
        
        private int cdemprastreaField;
        
        private string nriscaField;
        
        private string dssiteiscaField;
        
        private string dsususiteiscaField;
        
        private string dssenhasiteiscaField;
        
        public int cdemprastrea {
            get {
                return this.cdemprastreaField;
            }
            set {
                this.cdemprastreaField = value;
            }
        }
        
        public string nrisca {
            get {
                return this.nriscaField;
            }
            set {
                this.nriscaField = value;
            }
        }
        
        public string dssiteisca {
            get {
                return this.dssiteiscaField;
            }
            set {
                this.dssiteiscaField = value;
            }
        }
        
        public string dsususiteisca {
            get {
                return this.dsususiteiscaField;
            }
            set {
                this.dsususiteiscaField = value;
            }
        }
        
        public string dssenhasiteisca {
            get {
                return this.dssenhasiteiscaField;
            }
            set {
                this.dssenhasiteiscaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class sgrPontoApoioViagem {
        
        private int cdTrechoField;
        
        private int cdApoioField;
        
        private float vlDistanciaField;
        
        public int cdTrecho {
            get {
                return this.cdTrechoField;
            }
            set {
                this.cdTrechoField = value;
            }
        }
        
        public int cdApoio {
            get {
                return this.cdApoioField;
            }
            set {
                this.cdApoioField = value;
            }
        }
        
        public float vlDistancia {
            get {
                return this.vlDistanciaField;
            }
            set {
                this.vlDistanciaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class sgrDocumentoProdutosSeqV2 {
        
        private string nrDocField;
        
        private int tpDocField;
        
        private decimal valorDocField;
        
        private int tpOperacaoField;
        
        private System.DateTime dtPrevistaField;
        
        private string dtPrevistaSaidaField;
        
        private int cdCidField;
        
        private string dsRuaField;
        
        private string nrRuaField;
        
        private string complementoRuaField;
        
        private string dsBairroField;
        
        private string nrCepField;
        
        private string nrFone1Field;
        
        private string nrFone2Field;
        
        private int cdEmbarcadorField;
        
        private int cdPaisOrigemEmitenteField;
        
        private string nrCnpjCpfEmitenteField;
        
        private int cdPaisOrigemDestinatarioField;
        
        private string nrCnpjCPFDestinatarioField;
        
        private string nrCnpjCpfDestinatarioSequenciaField;
        
        private float latitudeField;
        
        private float longitudeField;
        
        private string dsNomeField;
        
        private int qtVolumesField;
        
        private int qtPecasField;
        
        private string nrLacreSIFField;
        
        private string nrLacreArmadorField;
        
        private string dsNavioField;
        
        private string dsSiglaOrigField;
        
        private string dsSiglaDestField;
        
        private int flRegiaoField;
        
        private string nrControleCliente1Field;
        
        private string nrControleCliente2Field;
        
        private string nrControleCliente3Field;
        
        private sgrProduto[] produtosField;
        
        private int vlCubagemField;
        
        private int vlPesoField;
        
        private int cdTranspField;
        
        private string nrDDDFone1Field;
        
        private string nrDDDFone2Field;
        
        private string nrControleCliente7Field;
        
        private string nrControleCliente8Field;
        
        private string nrControleCliente9Field;
        
        private string nrControleCliente10Field;
        
        private int flTrocaNotaField;
        
        private int cdTrocaNotaField;
        
        private System.Nullable<int> cdProgramacaoDestinatarioField;
        
        private System.Nullable<int> cdProgramacaoField;
        
        private sgrNF[] nfsField;
        
        private System.Nullable<int> vlInicioDiariaNoPrazoField;
        
        private System.Nullable<int> vlInicioDiariaAtrasadoField;
        
        private System.Nullable<int> flReentregaField;
        
        public string nrDoc {
            get {
                return this.nrDocField;
            }
            set {
                this.nrDocField = value;
            }
        }
        
        public int tpDoc {
            get {
                return this.tpDocField;
            }
            set {
                this.tpDocField = value;
            }
        }
        
        public decimal valorDoc {
            get {
                return this.valorDocField;
            }
            set {
                this.valorDocField = value;
            }
        }
        
        public int tpOperacao {
            get {
                return this.tpOperacaoField;
            }
            set {
                this.tpOperacaoField = value;
            }
        }
        
        public System.DateTime dtPrevista {
            get {
                return this.dtPrevistaField;
            }
            set {
                this.dtPrevistaField = value;
            }
        }
        
        public string dtPrevistaSaida {
            get {
                return this.dtPrevistaSaidaField;
            }
            set {
                this.dtPrevistaSaidaField = value;
            }
        }
        
        public int cdCid {
            get {
                return this.cdCidField;
            }
            set {
                this.cdCidField = value;
            }
        }
        
        public string dsRua {
            get {
                return this.dsRuaField;
            }
            set {
                this.dsRuaField = value;
            }
        }
        
        public string nrRua {
            get {
                return this.nrRuaField;
            }
            set {
                this.nrRuaField = value;
            }
        }
        
        public string complementoRua {
            get {
                return this.complementoRuaField;
            }
            set {
                this.complementoRuaField = value;
            }
        }
        
        public string dsBairro {
            get {
                return this.dsBairroField;
            }
            set {
                this.dsBairroField = value;
            }
        }
        
        public string nrCep {
            get {
                return this.nrCepField;
            }
            set {
                this.nrCepField = value;
            }
        }
        
        public string nrFone1 {
            get {
                return this.nrFone1Field;
            }
            set {
                this.nrFone1Field = value;
            }
        }
        
        public string nrFone2 {
            get {
                return this.nrFone2Field;
            }
            set {
                this.nrFone2Field = value;
            }
        }
        
        public int cdEmbarcador {
            get {
                return this.cdEmbarcadorField;
            }
            set {
                this.cdEmbarcadorField = value;
            }
        }
        
        public int cdPaisOrigemEmitente {
            get {
                return this.cdPaisOrigemEmitenteField;
            }
            set {
                this.cdPaisOrigemEmitenteField = value;
            }
        }
        
        public string nrCnpjCpfEmitente {
            get {
                return this.nrCnpjCpfEmitenteField;
            }
            set {
                this.nrCnpjCpfEmitenteField = value;
            }
        }
        
        public int cdPaisOrigemDestinatario {
            get {
                return this.cdPaisOrigemDestinatarioField;
            }
            set {
                this.cdPaisOrigemDestinatarioField = value;
            }
        }
        
        public string nrCnpjCPFDestinatario {
            get {
                return this.nrCnpjCPFDestinatarioField;
            }
            set {
                this.nrCnpjCPFDestinatarioField = value;
            }
        }
        
        public string nrCnpjCpfDestinatarioSequencia {
            get {
                return this.nrCnpjCpfDestinatarioSequenciaField;
            }
            set {
                this.nrCnpjCpfDestinatarioSequenciaField = value;
            }
        }
        
        public float Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        public float Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        public string dsNome {
            get {
                return this.dsNomeField;
            }
            set {
                this.dsNomeField = value;
            }
        }
        
        public int qtVolumes {
            get {
                return this.qtVolumesField;
            }
            set {
                this.qtVolumesField = value;
            }
        }
        
        public int qtPecas {
            get {
                return this.qtPecasField;
            }
            set {
                this.qtPecasField = value;
            }
        }
        
        public string nrLacreSIF {
            get {
                return this.nrLacreSIFField;
            }
            set {
                this.nrLacreSIFField = value;
            }
        }
        
        public string nrLacreArmador {
            get {
                return this.nrLacreArmadorField;
            }
            set {
                this.nrLacreArmadorField = value;
            }
        }
        
        public string dsNavio {
            get {
                return this.dsNavioField;
            }
            set {
                this.dsNavioField = value;
            }
        }
        
        public string dsSiglaOrig {
            get {
                return this.dsSiglaOrigField;
            }
            set {
                this.dsSiglaOrigField = value;
            }
        }
        
        public string dsSiglaDest {
            get {
                return this.dsSiglaDestField;
            }
            set {
                this.dsSiglaDestField = value;
            }
        }
        
        public int flRegiao {
            get {
                return this.flRegiaoField;
            }
            set {
                this.flRegiaoField = value;
            }
        }
        
        public string nrControleCliente1 {
            get {
                return this.nrControleCliente1Field;
            }
            set {
                this.nrControleCliente1Field = value;
            }
        }
        
        public string nrControleCliente2 {
            get {
                return this.nrControleCliente2Field;
            }
            set {
                this.nrControleCliente2Field = value;
            }
        }
        
        public string nrControleCliente3 {
            get {
                return this.nrControleCliente3Field;
            }
            set {
                this.nrControleCliente3Field = value;
            }
        }

        public sgrProduto[] produtos {
            get {
                return this.produtosField;
            }
            set {
                this.produtosField = value;
            }
        }
        
        public int vlCubagem {
            get {
                return this.vlCubagemField;
            }
            set {
                this.vlCubagemField = value;
            }
        }
        
        public int vlPeso {
            get {
                return this.vlPesoField;
            }
            set {
                this.vlPesoField = value;
            }
        }
        
        public int cdTransp {
            get {
                return this.cdTranspField;
            }
            set {
                this.cdTranspField = value;
            }
        }
        
        public string nrDDDFone1 {
            get {
                return this.nrDDDFone1Field;
            }
            set {
                this.nrDDDFone1Field = value;
            }
        }
        
        public string nrDDDFone2 {
            get {
                return this.nrDDDFone2Field;
            }
            set {
                this.nrDDDFone2Field = value;
            }
        }
        
        public string nrControleCliente7 {
            get {
                return this.nrControleCliente7Field;
            }
            set {
                this.nrControleCliente7Field = value;
            }
        }
        
        public string nrControleCliente8 {
            get {
                return this.nrControleCliente8Field;
            }
            set {
                this.nrControleCliente8Field = value;
            }
        }
        
        public string nrControleCliente9 {
            get {
                return this.nrControleCliente9Field;
            }
            set {
                this.nrControleCliente9Field = value;
            }
        }
        
        public string nrControleCliente10 {
            get {
                return this.nrControleCliente10Field;
            }
            set {
                this.nrControleCliente10Field = value;
            }
        }
        
        public int flTrocaNota {
            get {
                return this.flTrocaNotaField;
            }
            set {
                this.flTrocaNotaField = value;
            }
        }
        
        public int cdTrocaNota {
            get {
                return this.cdTrocaNotaField;
            }
            set {
                this.cdTrocaNotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdProgramacaoDestinatario {
            get {
                return this.cdProgramacaoDestinatarioField;
            }
            set {
                this.cdProgramacaoDestinatarioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cdProgramacao {
            get {
                return this.cdProgramacaoField;
            }
            set {
                this.cdProgramacaoField = value;
            }
        }
        
        public sgrNF[] nfs {
            get {
                return this.nfsField;
            }
            set {
                this.nfsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> vlInicioDiariaNoPrazo {
            get {
                return this.vlInicioDiariaNoPrazoField;
            }
            set {
                this.vlInicioDiariaNoPrazoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> vlInicioDiariaAtrasado {
            get {
                return this.vlInicioDiariaAtrasadoField;
            }
            set {
                this.vlInicioDiariaAtrasadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> flReentrega {
            get {
                return this.flReentregaField;
            }
            set {
                this.flReentregaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class sgrNF {
        
        private string dsNFField;
        
        private string dsNFOriginalField;
        
        private sgrProduto[] produtosField;
        
        public string dsNF {
            get {
                return this.dsNFField;
            }
            set {
                this.dsNFField = value;
            }
        }
        
        public string dsNFOriginal {
            get {
                return this.dsNFOriginalField;
            }
            set {
                this.dsNFOriginalField = value;
            }
        }
        
        public sgrProduto[] produtos {
            get {
                return this.produtosField;
            }
            set {
                this.produtosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PedidoProduto {
        
        private int cdPedidoProdutoField;
        
        private int cdPedidoField;
        
        private int cdProdutoField;
        
        private int cdUnidadeMedidaField;
        
        private decimal vlProdutoField;
        
        private decimal vlQtdeField;
        
        private decimal vlPesoField;
        
        private decimal vlCubagemField;
        
        private decimal vlVolumeField;
        
        private int flAtivoField;
        
        private int cdOpField;
        
        private System.Data.DataSet retornoField;
        
        public int cdPedidoProduto {
            get {
                return this.cdPedidoProdutoField;
            }
            set {
                this.cdPedidoProdutoField = value;
            }
        }
        
        public int cdPedido {
            get {
                return this.cdPedidoField;
            }
            set {
                this.cdPedidoField = value;
            }
        }
        
        public int cdProduto {
            get {
                return this.cdProdutoField;
            }
            set {
                this.cdProdutoField = value;
            }
        }
        
        public int cdUnidadeMedida {
            get {
                return this.cdUnidadeMedidaField;
            }
            set {
                this.cdUnidadeMedidaField = value;
            }
        }
        
        public decimal vlProduto {
            get {
                return this.vlProdutoField;
            }
            set {
                this.vlProdutoField = value;
            }
        }
        
        public decimal vlQtde {
            get {
                return this.vlQtdeField;
            }
            set {
                this.vlQtdeField = value;
            }
        }
        
        public decimal vlPeso {
            get {
                return this.vlPesoField;
            }
            set {
                this.vlPesoField = value;
            }
        }
        
        public decimal vlCubagem {
            get {
                return this.vlCubagemField;
            }
            set {
                this.vlCubagemField = value;
            }
        }
        
        public decimal vlVolume {
            get {
                return this.vlVolumeField;
            }
            set {
                this.vlVolumeField = value;
            }
        }
        
        public int flAtivo {
            get {
                return this.flAtivoField;
            }
            set {
                this.flAtivoField = value;
            }
        }
        
        public int cdOp {
            get {
                return this.cdOpField;
            }
            set {
                this.cdOpField = value;
            }
        }
        
        public System.Data.DataSet Retorno {
            get {
                return this.retornoField;
            }
            set {
                this.retornoField = value;
            }
        }
    }
}
