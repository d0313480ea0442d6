/*
 * Runs the web API client against an HttpListener server inside the test process on a fixed
 * localhost port, shared by one class's tests through an xUnit class fixture. A background thread
 * records each request as method, path and body, and answers by path: a list or the echoed body
 * for the collection, an item built from the id, raw bytes for a file, 404 for other paths. Both
 * test classes share one named collection, so xUnit never runs them at the same time, and the
 * check without a server runs before the listener starts or after it stops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Privivan.Cloud.Services.Contracts;
using Xunit;

namespace SOLROBEX.Tests
{
    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A local HTTP server on the port the client names, answering with what each request asks.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly List<string> Requests = new List<string>();

        public LocalServer()
        {
            listener.Prefixes.Add("http://localhost:60348/");
            listener.Start();
            // A background thread does not keep the process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Stop is called, and the thread then ends.
                try { ctx = listener.GetContext(); } catch (Exception) { return; }
                string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                string path = ctx.Request.Url.AbsolutePath;
                // Locked because the test threads read this list.
                lock (Requests) Requests.Add(ctx.Request.HttpMethod + " " + path + " " + body);
                string answer = "";
                string type = "application/json";
                if (path == "/api/items")
                    answer = ctx.Request.HttpMethod == "POST" ? body : "[{\"Id\":1,\"Name\":\"a\"},{\"Id\":2,\"Name\":\"b\"}]";
                else if (path.StartsWith("/api/items/"))
                    answer = "{\"Id\":" + path.Substring(11) + ",\"Name\":\"n" + path.Substring(11) + "\"}";
                else if (path == "/api/files/1")
                {
                    answer = "contenu du fichier";
                    type = "application/octet-stream";
                }
                else if (path != "/")
                    ctx.Response.StatusCode = 404;
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                ctx.Response.ContentType = type;
                // The length is set before the body is written.
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    [Collection("LocalServer")]
    public class WebApiHttpClientTests : IClassFixture<LocalServer>
    {
        private readonly LocalServer server;
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own client but shares
        /// the one server.
        /// </summary>
        private readonly WebApiHttpClient client = new WebApiHttpClient();

        public WebApiHttpClientTests(LocalServer server)
        {
            this.server = server;
        }

        [Fact]
        public void GetsAllAndById()
        {
            Assert.True(client.CheckConnection());
            List<Item> items = client.GetAll<Item>("api/items").ToList();
            Assert.Equal(new[] { "a", "b" }, items.Select(i => i.Name));
            Assert.Equal("n5", client.Get<Item, int>("api/items", 5).Name);
        }

        [Fact]
        public void PostsJsonAndReadsTheAnswer()
        {
            Item echoed = client.Post<Item, Item>("api/items", new Item { Id = 3, Name = "c" });
            Assert.Equal(3, echoed.Id);
            Assert.Equal("c", echoed.Name);
        }

        [Fact]
        public void DeletesById()
        {
            client.DeleteAsync<int>("api/items", 7);
            // The recorded text ends with a space because the DELETE carried no body.
            lock (server.Requests) Assert.Contains("DELETE /api/items/7 ", server.Requests);
        }

        [Fact]
        public void DownloadsAFileFromItsStart()
        {
            MemoryStream file = client.GetFileAsync("api/files/1");
            Assert.Equal("contenu du fichier", new StreamReader(file).ReadToEnd());
        }

        [Fact]
        public void AnErrorStatusThrows()
        {
            // api/missing matches no route, so the server answers 404.
            Assert.ThrowsAny<Exception>(() => client.GetFileAsync("api/missing"));
        }
    }

    [Collection("LocalServer")]
    public class WebApiHttpClientWithoutServerTests
    {
        [Fact]
        public void TheConnectionCheckSaysNoWhenNothingAnswers()
        {
            Assert.False(new WebApiHttpClient().CheckConnection());
        }
    }
}
