using System;
using System.Net;

namespace PRIVIVAN.Framework.BusinessLogic.Services.Cloud
{
    /// <summary>
    /// WebClient pour récupérer les cookies en plus du résultat obtenu, généralement utilisé dans le cas d'utilisation
    /// d'une page web nécessitant un formulaire à remplir pour la récupération de données.
    /// </summary>
    internal class WebClientWithCookies : WebClient
    {
        /// <summary>
        /// Replaced by the constructor argument, so every instance shares the caller's container
        /// rather than this one.
        /// </summary>
        private CookieContainer container = new CookieContainer();

        /// <summary>
        /// The same container can be passed to several clients so they share one cookie session.
        /// </summary>
        public WebClientWithCookies(CookieContainer container, IWebProxy proxy)
        {
            this.container = container;
            this.Proxy = proxy;
        }

        public CookieContainer CookieContainer
        {
            get { return container; }
            set { container = value; }
        }

        /// <summary>
        /// Fonction allant chercher des informaitons web complétées par les cookies
        /// </summary>
        /// <param name="address">L'adresse à laquelle on souhaite les informations</param>
        protected override WebRequest GetWebRequest(Uri address)
        {
            // Only HTTP requests carry cookies; other request types are returned unchanged.
            WebRequest r = base.GetWebRequest(address);
            var request = r as HttpWebRequest;
            if (request != null)
            {
                request.CookieContainer = container;
            }
            return r;
        }

        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            WebResponse response = base.GetWebResponse(request, result);
            // Both the synchronous and asynchronous paths store the response cookies, so later
            // requests through this client send them back.
            ReadCookies(response);
            return response;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            WebResponse response = base.GetWebResponse(request);
            ReadCookies(response);
            return response;
        }

        private void ReadCookies(WebResponse r)
        {
            var response = r as HttpWebResponse;

            if (response != null)
            {
                CookieCollection cookies = response.Cookies;
                // Cookies are added to the shared container, not replaced, so earlier cookies stay
                // unless the server overrides them.
                container.Add(cookies);
            }
        }
    }
}
