using System;
using System.Net;

namespace PRIVIVAN.Framework.BusinessLogic.Services.Cloud
{
    /// <summary>
    /// Creates web clients for the cloud services.
    /// </summary>
    public static class CloudService
    {
        #region Public Methods

        /// <summary>
        /// Create WebClient for Cloud Services.
        /// </summary>
        public static WebClient CreateWebClient(CloudRealm realm, Guid dbID , IWebProxy proxy)
        {
            var webClientWithAuth = CreateAuthenticatedWebClient(realm,proxy);

            // Realm.Url is joined with no separator added, so it must end with "/" for the company
            // id to form its own path segment.
            webClientWithAuth.BaseAddress = realm.Url + realm.GetCompanyId(dbID,proxy) + "/";

            return webClientWithAuth;
        }

        /// <summary>
        /// Create WebClient with Cookie out base.
        /// </summary>
        public static WebClient CreateAuthenticatedWebClient(CloudRealm realm, IWebProxy proxy)
        {
            // The container is fetched with false, so this call does not force a new login.
            var client = new WebClientWithCookies(realm.GetCookieContainer(false,proxy),proxy);
            client.BaseAddress = realm.Url;

            return client;
        }
        #endregion
    }
}
