using System;
using System.Xml.Serialization;

namespace SOLROBEX.Norme
{
    #region CodeGen

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum CSVSourceAction
    {

        /// <remarks/>
        Copy,

        /// <remarks/>
        Unzip,

        /// <remarks/>
        MergeCTP,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ControlToolType
    {

        /// <remarks/>
        DADSU,

        /// <remarks/>
        AED,

        /// <remarks/>
        DSNCloud,

        /// <remarks/>
        DSNVAL,

        /// <remarks/>
        DSN,

        /// <remarks/>
        DSNFPOCCloud,

        /// <remarks/>
        DSNFPOC,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum CoplatTrigger
    {

        /// <remarks/>
        Default,

        /// <remarks/>
        No,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum DelaySummaryAdjust
    {

        /// <remarks/>
        Not,

        /// <remarks/>
        BestFit,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum FilterInsideStrategy
    {

        /// <remarks/>
        Undefined,

        /// <remarks/>
        Last,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum GeneratorFormat
    {

        /// <remarks/>
        SOLROBEX_Text,

        /// <remarks/>
        DUCS_Coplat,
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ImportFormat
    {

        /// <remarks/>
        CSV,

        /// <remarks/>
        CSVTrigramme,

        /// <remarks/>
        CSVParams,

        /// <remarks/>
        EBPCTP,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme", IncludeInSchema = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ItemChoiceType
    {

        /// <remarks/>
        DefaultValue,

        /// <remarks/>
        Script,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum MergeAction
    {

        /// <remarks/>
        KeepFirst,

        /// <remarks/>
        Key,

        /// <remarks/>
        Sum,
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum NatureType
    {

        /// <remarks/>
        Alphanumerique,

        /// <remarks/>
        Decimal,

        /// <remarks/>
        Integer,

        /// <remarks/>
        Date,

        /// <remarks/>
        Time,

        /// <remarks/>
        FixedCodeList,
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum NewFileWizardPageID
    {

        /// <remarks/>
        Message,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum ReplaceAction
    {

        /// <remarks/>
        FromRubric,

        /// <remarks/>
        Force,

        /// <remarks/>
        Formula,
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ReplaceContext
    {

        /// <remarks/>
        ReplaceCancel,

        /// <remarks/>
        Cancel,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum RubriqueUsage
    {

        /// <remarks/>
        Obligatoire,

        /// <remarks/>
        Facultative,

        /// <remarks/>
        Conditionnelle,

        /// <remarks/>
        Supprimee,

        /// <remarks/>
        NonUtilisee,
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum RuleType
    {

        /// <remarks/>
        UpperCase,

        /// <remarks/>
        CutRight,

        /// <remarks/>
        CutLeft,

        /// <remarks/>
        Percentage,

        /// <remarks/>
        TenThousandth,

        /// <remarks/>
        IntegerRound,

        /// <remarks/>
        IntegerCutDecimal,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum SignCode
    {

        /// <remarks/>
        Positive,

        /// <remarks/>
        Negative,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum SortOrder
    {

        /// <remarks/>
        ASC,

        /// <remarks/>
        DESC,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum UpdateImportAction
    {

        /// <remarks/>
        None,

        /// <remarks/>
        PostfixDoublon,

        /// <remarks/>
        RemoveReplaced,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum WinPayeCumulDossier
    {

        /// <remarks/>
        Tous,

        /// <remarks/>
        Agricole,

        /// <remarks/>
        Batiment,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum WinPayeCumulEval
    {

        /// <remarks/>
        Sum,

        /// <remarks/>
        Average,

        /// <remarks/>
        Last,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum WinPayeCumulType
    {

        /// <remarks/>
        Simple,

        /// <remarks/>
        Liste,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public enum eTypeDeclaration
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DADS-U")]
        DADSU,

        /// <remarks/>
        DUCS,

        /// <remarks/>
        DSN,

        /// <remarks/>
        AED,
    }

    #endregion
}
