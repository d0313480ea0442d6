namespace EditeurSOLROBEX.Cloud
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the localized cloud messages.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("EditeurSOLROBEX.Cloud.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string CloudModule
        {
            get { return ResourceManager.GetString("CloudModule", resourceCulture); }
        }

        internal static string CloudSynchronization
        {
            get { return ResourceManager.GetString("CloudSynchronization", resourceCulture); }
        }

        internal static string CloudSynchronizationAlreadyRunning
        {
            get { return ResourceManager.GetString("CloudSynchronizationAlreadyRunning", resourceCulture); }
        }

        internal static string CompanyName
        {
            get { return ResourceManager.GetString("CompanyName", resourceCulture); }
        }

        internal static string DeletedInformation
        {
            get { return ResourceManager.GetString("DeletedInformation", resourceCulture); }
        }

        internal static string DeletingEntities
        {
            get { return ResourceManager.GetString("DeletingEntities", resourceCulture); }
        }

        internal static string DeletingEntity
        {
            get { return ResourceManager.GetString("DeletingEntity", resourceCulture); }
        }

        internal static string DuplicateRealm
        {
            get { return ResourceManager.GetString("DuplicateRealm", resourceCulture); }
        }

        internal static string FailToDeleteEntity
        {
            get { return ResourceManager.GetString("FailToDeleteEntity", resourceCulture); }
        }

        internal static string GetInformation
        {
            get { return ResourceManager.GetString("GetInformation", resourceCulture); }
        }

        internal static string GettingEntities
        {
            get { return ResourceManager.GetString("GettingEntities", resourceCulture); }
        }

        internal static string GettingEntity
        {
            get { return ResourceManager.GetString("GettingEntity", resourceCulture); }
        }

        internal static string GetUrlCantBeCreated
        {
            get { return ResourceManager.GetString("GetUrlCantBeCreated", resourceCulture); }
        }

        internal static string LastSynchronizationDate
        {
            get { return ResourceManager.GetString("LastSynchronizationDate", resourceCulture); }
        }

        internal static string NotAuthenticated
        {
            get { return ResourceManager.GetString("NotAuthenticated", resourceCulture); }
        }

        internal static string NotLinkedToCloud
        {
            get { return ResourceManager.GetString("NotLinkedToCloud", resourceCulture); }
        }

        internal static string PostedInformation
        {
            get { return ResourceManager.GetString("PostedInformation", resourceCulture); }
        }

        internal static string PostingEntity
        {
            get { return ResourceManager.GetString("PostingEntity", resourceCulture); }
        }

        internal static string PuttingEntity
        {
            get { return ResourceManager.GetString("PuttingEntity", resourceCulture); }
        }

        internal static string SynchronizeOnDatabaseOpen
        {
            get { return ResourceManager.GetString("SynchronizeOnDatabaseOpen", resourceCulture); }
        }

        internal static string Updating
        {
            get { return ResourceManager.GetString("Updating", resourceCulture); }
        }
    }
}
