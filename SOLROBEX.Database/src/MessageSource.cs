using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SOLROBEX.Database
{
   /// <summary>
   /// Message source enumeration
   /// </summary>
   [Serializable]
   [XmlType(Namespace = "http://tempuri.org/SOLROBEXDatabase.xsd")]
   [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
   public enum MessageSource
   {
      Generator,
      Editor,
      ControlTool,
      Declaration,
      CRM,
   }

}
