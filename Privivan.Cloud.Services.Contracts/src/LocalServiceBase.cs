/*
 * Abstract base for local services: subclasses supply the name, and each instance creates its own
 * WebApiHttpClient.
 */
using Privivan.Cloud.Services.Contracts;

namespace Privivan.Cloud.Services.Contracts
{
    public abstract class LocalServiceBase : ILocalService
    {
        public abstract string Name { get;}

        public WebApiHttpClient HttpClient { get; private set; }

        public LocalServiceBase()
        {
            HttpClient = new WebApiHttpClient();
        }
    }
}
