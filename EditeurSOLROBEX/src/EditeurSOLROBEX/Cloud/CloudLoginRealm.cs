/*
 * Builds a cloud realm for one software database: the constructor passes the database id, the
 * Connect realm id, the name "Connect" and RealmURL to CloudRealm, and keeps the id in DBID.
 */
using System;
using System.Configuration;
using PRIVIVAN.Framework.BusinessLogic.Services.Cloud;
using PRIVIVAN.Payroll.Module.Services.Connect;

namespace EditeurSOLROBEX.Cloud
{
    /// <summary>
    /// Classe C# de CloudLogin
    /// </summary>
    public class CloudLoginRealm : CloudRealm
    {
        /// <summary>
        /// Accesseur vers la BDD du logiciel
        /// </summary>
        public Guid DBID { get; private set; }

        /// <summary>
        /// Static so the constructor can pass it to the base constructor, where instance members
        /// cannot be used.
        /// </summary>
        public static string RealmURL
        {
            get
            {
                string realmURL = ConfigurationManager.AppSettings["ConnectRealm"];
                // A missing or empty ConnectRealm setting falls back to the built-in address.
                if (string.IsNullOrEmpty(realmURL))
                {
                    realmURL = "https://declarations.example/";
                }
                return realmURL;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public CloudLoginRealm(Guid dbID)
            : base(dbID, ConnectHelper.RealmId, "Connect", RealmURL)
        {
            DBID = dbID;
        }

    }

}
