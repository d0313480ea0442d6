using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Net.Http.Handlers;
using System.Threading.Tasks;
using System.IO;


namespace Privivan.Cloud.Services.Contracts
{
    public class WebApiHttpClient
    {
        protected HttpClient Client {get; private set;}

        /// <summary>
        /// Every request below uses relative URIs resolved against this fixed local base address.
        /// </summary>
        public WebApiHttpClient() {
            Client = new System.Net.Http.HttpClient();
            Client.BaseAddress = new Uri("http://localhost:60348/");
        }
        #region Connection
        //Vérifie la connection à distance, pour l'instant en bloquant
        public Boolean CheckConnection()
        {
            // Blocks the caller; a refused connection returns false. The response is released
            // at once, so its connection goes back to the pool.
            try
            {
                using (HttpResponseMessage response = Client.GetAsync("/", HttpCompletionOption.ResponseHeadersRead).Result)
                    return response.IsSuccessStatusCode;
            }
            catch (AggregateException)
            {
                return false;
            }
        }
        #endregion

        #region HttpGet

        /// <summary>
        /// Achieves an Http GetAll request asynchronously
        /// </summary>
        /// <typeparam name="TDto">The type of object to return to the caller</typeparam>
        /// <param name="requestUri">The relative URI of the service (based on the base address)</param>
        /// <returns>An enumeration of <see cref="TDto">TDto</see> asynchronously</returns>
        public Task<IEnumerable<TDto>> GetAllAsync<TDto>(String requestUri)
        {
            // Only the headers are awaited here, synchronously; the body is read by the returned
            // task.
            HttpResponseMessage response = Client.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead).Result;
            // A non-success status throws HttpRequestException before any body is read.
            response.EnsureSuccessStatusCode();
            // Deserializes through the Web API formatters, so the response content type must match
            // one of them, such as JSON.
            return response.Content.ReadAsAsync<IEnumerable<TDto>>();
        }

        /// <summary>
        /// Achieves an Http GetAll request synchrnously
        /// </summary>
        /// <typeparam name="TDto">The type of object to return to the caller</typeparam>
        /// <param name="requestUri">The relative URI of the service (based on the base address</param>
        /// <returns>An enumeration of <see cref="TDto">TDto</see> returned by the service</returns>
        public IEnumerable<TDto> GetAll<TDto>(String requestUri)
        {
            // Blocks twice, once for the headers and once for the body; failures arrive wrapped in
            // AggregateException.
            return GetAllAsync<TDto>(requestUri).Result;
        }

        /// <summary>
        /// Achieves an Http Get request asynchronously
        /// </summary>
        /// <typeparam name="TDto">The type of Dto to return</typeparam>
        /// <typeparam name="TId">The type of the Id</typeparam>
        /// <param name="requestUri">The relative URI of the service</param>
        /// <param name="id">The Id to search</param>
        /// <returns><see cref="TDto">TDto</see> operated</returns>
        public Task<TDto> GetAsync<TDto, TId>(String requestUri, TId id)
        {
            // Builds the URI as "base/id", so "api/files" with id 5 becomes "api/files/5"; the id
            // is not escaped.
            return GetAsync<TDto>(String.Format("{0}/{1}", requestUri, id));
        }

        /// <summary>
        /// Achives an Http Get request asynchronously
        /// </summary>
        /// <typeparam name="TDto">The type of the Dto to return</typeparam>
        /// <param name="requestUri">The relative URI of the service</param>
        /// <returns><see cref="TDto">TDto</see></returns>
        public Task<TDto> GetAsync<TDto>(String requestUri)
        {
            // Same pattern as GetAllAsync: headers are read while blocking, the body
            // asynchronously.
            HttpResponseMessage response = Client.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead).Result;
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsAsync<TDto>();
        }

        /// <summary>
        /// Achives an Http Get request synchronously
        /// </summary>
        /// <typeparam name="TDto">The type of the Dto to return</typeparam>
        /// <typeparam name="TId">The type of the Id</typeparam>
        /// <param name="requestUri">The relative URI of the service</param>
        /// <param name="id">The Id to search</param>
        /// <returns></returns>
        public TDto Get<TDto, TId>(String requestUri, TId id)
        {
            // Blocks until the deserialized result is ready.
            return GetAsync<TDto, TId>(requestUri, id).Result;
        }
        #endregion

        #region HttpPost

        /// <summary>
        /// Achieves an Http Post request asynchronously
        /// Does not return any type
        /// </summary>
        /// <typeparam name="TDto">The type of the Dto to send with the Post request</typeparam>
        /// <param name="requestUri">The relative URI of the service</param>
        /// <param name="data">The Dto object to send</param>
        public void PostAsync<TDto>(String requestUri, TDto data)
        {
          // Despite the name this blocks until the response arrives and returns nothing.
          HttpResponseMessage response = Client.PostAsJsonAsync(requestUri, data).Result;
          response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Achieves an Http Post request asynchronously
        /// </summary>
        /// <typeparam name="TDto">The type of the Dto to send with the Post request</typeparam>
        /// <typeparam name="TResponse">The type returned by the service</typeparam>
        /// <param name="requestUri">The relative URI of the service</param>
        /// <param name="data">The Dto object to send</param>
        /// <returns><see cref="TResponse">TResponse</see> returned by the service</returns>
        public Task<TResponse> PostAsync<TDto, TResponse>(String requestUri, TDto data)
        {
          // The request is sent while blocking; only reading the response body is left to the
          // returned task.
          HttpResponseMessage response = Client.PostAsJsonAsync(requestUri, data).Result;
          response.EnsureSuccessStatusCode();
          return response.Content.ReadAsAsync<TResponse>();
        }

        /// <summary>
        /// Achieves an Http Post request asynchronously
        /// Does not return any type
        /// </summary>
        /// <param name="requestUri">The relative URI of the service</param>
        /// <param name="data">The MultipartContent object to send</param>
        public void PostAsync(String requestUri, MultipartContent data)
        {
            // Sends the multipart body as given; this method never disposes it, so the caller
            // keeps ownership.
            HttpResponseMessage response = Client.PostAsync(requestUri, data).Result;
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Achieves an Http Post request asynchronously
        /// </summary>
        /// <typeparam name="TResponse">The type returned by the service</typeparam>
        /// <param name="requestUri">The relative URI of the service</param>
        /// <param name="data">The MultipartContent object to send</param>
        /// <returns><see cref="TResponse">TResponse</see> returned by the service</returns>
        public Task<TResponse> PostAsync<TResponse>(String requestUri, MultipartContent data)
        {
            // Same as the void multipart post, but the response body is deserialized into
            // TResponse.
            HttpResponseMessage response = Client.PostAsync(requestUri, data).Result;
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsAsync<TResponse>();
        }


        /// <summary>
        /// Achives an Http Post request synchronously
        /// </summary>
        /// <typeparam name="TDto">The type of the Dto to send with the Post request</typeparam>
        /// <typeparam name="TResponse">The type returned by the service</typeparam>
        /// <param name="requestUri">The relative URI of the service</param>
        /// <param name="data">The Dto object to send</param>
        /// <returns><see cref="TResponse">TResponse</see> returned by the service</returns>
        public TResponse Post<TDto,TResponse>(String requestUri, TDto data)
        {
            // Result blocks and rethrows failures inside an AggregateException.
            var task = PostAsync<TDto, TResponse>(requestUri, data);
            //If the task is a long task use task.Wait to wait until the task completed
            return task.Result;
        }

        #endregion


        #region HttpDelete
        /// <summary>
        /// Achieves an Http Delete request synchronously
        /// </summary>
        /// <param name="requestUri">The relative URI of the service</param>
        public void DeleteAsync(String requestUri)
        {
            // Blocks until the response arrives; a non-success status throws.
            HttpResponseMessage response = Client.DeleteAsync(requestUri).Result;
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Achieves an Http Delete request synchronously
        /// </summary>
        /// <typeparam name="TId">The type of the Id</typeparam>
        /// <param name="requestUri">The relative URI of the service</param>
        /// <param name="id">The Id of the item which must be deleted</param>
        public void DeleteAsync<TId>(String requestUri, TId id)
        {
            // Appends the id after a slash, so "api/files" with id 7 deletes "api/files/7".
            DeleteAsync(string.Format("{0}/{1}", requestUri, id));
        }
        #endregion
        /// <summary>
        /// Unlike the other GETs, this buffers the whole response body before returning.
        /// </summary>
        public MemoryStream GetFileAsync(String requestUri)
        {
            HttpResponseMessage response = Client.GetAsync(requestUri).Result;
            response.EnsureSuccessStatusCode();
            // The entire file is held in memory, so large downloads cost memory equal to their
            // size.
            MemoryStream outputFile = new MemoryStream();
            response.Content.CopyToAsync(outputFile).Wait();
            // Rewinds so the caller reads from the start rather than from the end left by the
            // copy.
            outputFile.Position = 0;
            return outputFile;
        }
    }
}
