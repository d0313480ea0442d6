using System;
using System.Xml.Serialization;

namespace SOLROBEX.Database
{
   /// <summary>
   /// Message error level enumeration
   /// </summary>
   [Serializable]
   [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
   [XmlType(Namespace = "http://tempuri.org/SOLROBEXDatabase.xsd")]
   public enum MessageType
   {
      InformationFPOC,
      Information,
      WarningFPOC,
      Warning,
      ErrorFPOC,
      Error,
   }
}
