namespace CAMT52 {
    
    
    /// <summary>
    /// Provides identification of the acceptance device used to initiate a payment card transaction.
    /// This element is mandatory in case of a POS or ATM payment.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PointOfInteractionComponent1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class PointOfInteractionComponent1 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _apprvlNb;

        /// <summary>
        /// Component type of the POI that initiated or received the card transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("POICmpntTp")]
        [System.ComponentModel.DataAnnotations.Required()]
        public PoiComponentType1Code PoiCmpntTp { get; set; }
        
        /// <summary>
        /// Manufacturer identification of the POI device made available to the party initiating the
        /// transaction. Use of Manufacturer identifier maintained by an ISO or recognised organisation
        /// if need be.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ManfctrId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string ManfctrId { get; set; }
        
        /// <summary>
        /// Model name of the POI device made available to the party initiating the transaction. 
        /// Model name is maintained by the manufacturer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Mdl")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Mdl { get; set; }
        
        /// <summary>
        /// Version identification of the POI device made available to the party initiating the transaction. 
        /// Version identification is maintained by the manufacturer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VrsnNb")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(16)]
        public string VrsnNb { get; set; }
        
        /// <summary>
        /// Serial number of the POI device made available to the party initiating the transaction. 
        /// Serial number is maintained by the manufacturer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SrlNb")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string SrlNb { get; set; }
        
        /// <summary>
        /// Approval Number of the POI in the context of the payment scheme as returned in the payment
        /// request response. This may be one or more label values received in the authorisation or in
        /// the clearing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ApprvlNb")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        public System.Collections.ObjectModel.Collection<string> ApprvlNb {
            get {
                return this._apprvlNb;
            }
            private set {
                this._apprvlNb = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApprvlNbSpecified {
            get {
                return (this.ApprvlNb.Count != 0);
            }
        }

        public PointOfInteractionComponent1() {
            this._apprvlNb = new System.Collections.ObjectModel.Collection<string>();
        }
    }
}
