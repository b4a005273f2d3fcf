namespace CAMT52 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("AddressType2Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum AddressType2Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ADDR")]
        Addr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PBOX")]
        Pbox,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HOME")]
        Home,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BIZZ")]
        Bizz,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MLTO")]
        Mlto,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DLVY")]
        Dlvy,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("AuthenticationMethod1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum AuthenticationMethod1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UKNW")]
        Uknw,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BYPS")]
        Byps,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NPIN")]
        Npin,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FPIN")]
        Fpin,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CPSG")]
        Cpsg,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PPSG")]
        Ppsg,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MANU")]
        Manu,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MERC")]
        Merc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SCRT")]
        Scrt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SNCT")]
        Snct,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SCNL")]
        Scnl,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnLineCapability1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum OnLineCapability1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OFLN")]
        Ofln,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ONLN")]
        Onln,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SMON")]
        Smon,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionChannel1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum TransactionChannel1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MAIL")]
        Mail,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TLPH")]
        Tlph,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ECOM")]
        Ecom,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TVPY")]
        Tvpy,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("InterestType1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum InterestType1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("INDY")]
        Indy,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OVRN")]
        Ovrn,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("POIComponentType1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum PoiComponentType1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SOFT")]
        Soft,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EMVK")]
        Emvk,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EMVO")]
        Emvo,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MRIT")]
        Mrit,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CHIT")]
        Chit,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SECM")]
        Secm,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PEDV")]
        Pedv,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("AttendanceContext1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum AttendanceContext1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ATTD")]
        Attd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SATT")]
        Satt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UATT")]
        Uatt,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CardholderVerificationCapability1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum CardholderVerificationCapability1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MNSG")]
        Mnsg,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NPIN")]
        Npin,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FCPN")]
        Fcpn,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FEPN")]
        Fepn,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FDSG")]
        Fdsg,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FBIO")]
        Fbio,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MNVR")]
        Mnvr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FBIG")]
        Fbig,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("APKI")]
        Apki,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PKIS")]
        Pkis,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CHDT")]
        Chdt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SCEC")]
        Scec,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CardPaymentServiceType2Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum CardPaymentServiceType2Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AGGR")]
        Aggr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DCCV")]
        Dccv,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GRTT")]
        Grtt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("INSP")]
        Insp,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LOYT")]
        Loyt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NRES")]
        Nres,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PUCO")]
        Puco,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RECP")]
        Recp,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SOAF")]
        Soaf,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UNAF")]
        Unaf,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("VCAU")]
        Vcau,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CreditDebitCode", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum CreditDebitCode {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CRDT")]
        CRDT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DBIT")]
        DBIT,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CSCManagement1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum CscManagement1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PRST")]
        Prst,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BYPS")]
        Byps,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UNRD")]
        Unrd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NCSC")]
        Ncsc,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentType3Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum DocumentType3Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RADM")]
        Radm,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RPIN")]
        Rpin,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FXDR")]
        Fxdr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DISP")]
        Disp,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PUOR")]
        Puor,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SCOR")]
        Scor,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentType6Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum DocumentType6Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MSIN")]
        Msin,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CNFA")]
        Cnfa,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DNFA")]
        Dnfa,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CINV")]
        Cinv,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CREN")]
        Cren,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DEBN")]
        Debn,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HIRI")]
        Hiri,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SBIN")]
        Sbin,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CMCN")]
        Cmcn,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SOAC")]
        Soac,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DISP")]
        Disp,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BOLD")]
        Bold,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("VCHR")]
        Vchr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AROI")]
        Aroi,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TSUT")]
        Tsut,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PUOR")]
        Puor,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PartyType3Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum PartyType3Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OPOI")]
        Opoi,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MERC")]
        Merc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ACCP")]
        Accp,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ITAG")]
        Itag,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ACQR")]
        Acqr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CISS")]
        Ciss,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DLIS")]
        Dlis,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PartyType4Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum PartyType4Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MERC")]
        Merc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ACCP")]
        Accp,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ITAG")]
        Itag,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ACQR")]
        Acqr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CISS")]
        Ciss,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TAXH")]
        Taxh,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NamePrefix2Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum NamePrefix2Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DOCT")]
        Doct,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MADM")]
        Madm,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MISS")]
        Miss,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MIST")]
        Mist,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MIKS")]
        Miks,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PriceValueType1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum PriceValueType1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DISC")]
        Disc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PREM")]
        Prem,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PARV")]
        Parv,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CopyDuplicate1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum CopyDuplicate1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CODU")]
        Codu,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("COPY")]
        Copy,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DUPL")]
        Dupl,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ChargeBearerType1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum ChargeBearerType1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DEBT")]
        Debt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CRED")]
        Cred,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SHAR")]
        Shar,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SLEV")]
        Slev,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("PreferredContactMethod1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum PreferredContactMethod1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LETT")]
        Lett,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MAIL")]
        Mail,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PHON")]
        Phon,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FAXX")]
        Faxx,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CELL")]
        Cell,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("UnitOfMeasure1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum UnitOfMeasure1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PIEC")]
        Piec,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TONS")]
        Tons,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FOOT")]
        Foot,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GBGA")]
        Gbga,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("USGA")]
        Usga,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GRAM")]
        Gram,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("INCH")]
        Inch,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KILO")]
        Kilo,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PUND")]
        Pund,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("METR")]
        Metr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CMET")]
        Cmet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MMET")]
        Mmet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LITR")]
        Litr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CELI")]
        Celi,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MILI")]
        Mili,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GBOU")]
        Gbou,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("USOU")]
        Usou,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GBQA")]
        Gbqa,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("USQA")]
        Usqa,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GBPI")]
        Gbpi,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("USPI")]
        Uspi,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MILE")]
        Mile,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KMET")]
        Kmet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("YARD")]
        Yard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SQKI")]
        Sqki,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HECT")]
        Hect,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ARES")]
        Ares,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SMET")]
        Smet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SCMT")]
        Scmt,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SMIL")]
        Smil,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SQMI")]
        Sqmi,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SQYA")]
        Sqya,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SQFO")]
        Sqfo,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SQIN")]
        Sqin,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ACRE")]
        Acre,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("AuthenticationEntity1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum AuthenticationEntity1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ICCD")]
        Iccd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AGNT")]
        Agnt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MERC")]
        Merc,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceLocationMethod2Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum RemittanceLocationMethod2Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FAXI")]
        Faxi,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EDIC")]
        Edic,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("URID")]
        Urid,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EMAL")]
        Emal,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("POST")]
        Post,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SMSM")]
        Smsm,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("UserInterface2Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum UserInterface2Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MDSP")]
        Mdsp,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CDSP")]
        Cdsp,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TaxRecordPeriod1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum TaxRecordPeriod1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM01")]
        Mm01,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM02")]
        Mm02,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM03")]
        Mm03,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM04")]
        Mm04,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM05")]
        Mm05,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM06")]
        Mm06,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM07")]
        Mm07,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM08")]
        Mm08,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM09")]
        Mm09,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM10")]
        Mm10,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM11")]
        Mm11,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MM12")]
        Mm12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("QTR1")]
        Qtr1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("QTR2")]
        Qtr2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("QTR3")]
        Qtr3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("QTR4")]
        Qtr4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HLF1")]
        Hlf1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HLF2")]
        Hlf2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CardDataReading1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum CardDataReading1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TAGC")]
        Tagc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PHYS")]
        Phys,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BRCD")]
        Brcd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MGST")]
        Mgst,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CICC")]
        Cicc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DFLE")]
        Dfle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CTLS")]
        Ctls,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ECTL")]
        Ectl,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionEnvironment1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public enum TransactionEnvironment1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MERC")]
        Merc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PRIV")]
        Priv,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PUBL")]
        Publ,
    }
}
