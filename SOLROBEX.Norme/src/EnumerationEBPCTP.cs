/*
 * Loads code and label pairs from an XML file while the object is constructed, then exposes them
 * as list values. Each codet element under codets supplies a code attribute, a lib long label and
 * an optional libr short label. Entries with an empty code or long label are skipped, and every
 * kept value takes forceDeleted as its Deleted flag.
 */
using System.Collections.Generic;
using System.Xml;

namespace SOLROBEX.Norme
{
    public class EnumerationEBPCTP : EnumerationExternalFile
    {


        public EnumerationEBPCTP(string normePath, string relativePath, bool forceDeleted, bool ignoreRedondant)
            : base(normePath, relativePath, forceDeleted, ignoreRedondant)
        {
            XmlDocument document = new XmlDocument();
            document.Load(Path);
            string code, libelleLong, libelleCourt;
            foreach (XmlElement element in document.SelectNodes("/codets/codet"))
            {
                // If a codet lacks the code attribute or the lib child, these lookups return null
                // and an exception is thrown, because the emptiness check only comes afterwards.
                code = element.Attributes["code"].Value;
                libelleLong = element.SelectSingleNode("./lib").InnerText;
                libelleCourt = element.SelectSingleNode("./libr") != null ? element.SelectSingleNode("./libr").InnerText : null;
                if (!string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(libelleLong))
                {
                    _values.Add(new ListValue { Value = code, DisplayName = libelleLong, ShortName = libelleCourt, Deleted = forceDeleted });
                }

            }

        }

        private IList<ListValue> _values = new List<ListValue>();



        public override IEnumerable<ListValue> ListValues
        {
            get { return _values; }
        }
    }
}
