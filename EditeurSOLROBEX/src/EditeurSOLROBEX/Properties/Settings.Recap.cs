/*
 * Declares the user-scoped Layouts setting, serialized as XML, through which saved recap-grid
 * layouts persist between sessions.
 */
using System.Configuration;
using EditeurSOLROBEX.GrillesRecap;

namespace EditeurSOLROBEX.Properties
{
    internal sealed partial class Settings
    {
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public ParametrageLayoutGridRecap Layouts
        {
            get { return (ParametrageLayoutGridRecap)this["Layouts"]; }
            set { this["Layouts"] = value; }
        }
    }
}
