/*
 * Sends payroll data to the Connect service over HTTP and asks it to check a company's DSN rights.
 * Send and SendDsn get their WebClient from GetWebClient, which targets a local base URL when both
 * the ConnectRealm and LocalBaseUrl settings are set and goes through CloudService otherwise.
 * CheckDsn takes an authenticated client from CloudService. Send and CheckDsn post a Newtonsoft
 * JSON body, while SendDsn builds a multipart form of files and carries its DTOs in request
 * headers. Failures are written to the optional IErrors sink and reported as false or null, except
 * web errors with no HTTP response in Send and CheckDsn, which are rethrown.
 */
using Privivan.Cloud.Connect.Contracts.Dtos;
using Privivan.Cloud.Services.Contracts.Dtos;
using PRIVIVAN.Framework.BusinessLogic.Services.Cloud;
using EditeurSOLROBEX.Connect;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace PRIVIVAN.Payroll.Module.Services.Connect
{
    public static class ConnectHelper
    {
        public static Guid RealmId = new Guid("00000000-0000-0000-0000-000000000000");

        /// <summary>
        /// Posts dto as UTF-8 JSON to BaseAddress + "/api/Society/PostSociety" and returns true
        /// only when the response body is exactly the text "true". Any other body, such as "True",
        /// gives false and records no error.
        /// </summary>
        public static bool Send<DTO>(CloudRealm realm, Guid dbID, DTO dto, IErrors errors, IWebProxy proxy)
        {
            try
            {
                using (WebClient client = GetWebClient(realm, dbID, proxy))
                {

                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    
                    string json = JsonConvert.SerializeObject(dto);

                    string responseString = Encoding.UTF8.GetString(client.UploadData(client.BaseAddress + "/api/Society" + "/PostSociety",
                                                                                      "POST",
                                                                                      Encoding.UTF8.GetBytes(json)));

                    return responseString == "true";
                }
            }
            catch (CloudSynchronizationErrorException e)
            {
                if (errors != null)
                {
                    errors.AddError(e.Message);
                }
            }
            catch (WebException e)
            {
                // A WebException that carries an HTTP response, for example a 500 status, ends in
                // false with nothing recorded. One without a response, such as a connection
                // failure, is rethrown to the caller.
                HttpWebResponse response = e.Response as HttpWebResponse;

                if (response == null)
                    throw;
            }

            return false;
        }

        /// <summary>
        /// Uploads each file in LocalPaths as one part of a multipart/form-data body to
        /// "/api/Send/SendDsnWithFile" and puts the DTOs in request headers. Unlike Send, it never
        /// rethrows: synchronization, file and web failures all become a formatted message in
        /// errors and a false result.
        /// </summary>
        public static bool SendDsn(CloudRealm realm, Guid dbID, UploadDto<SendDsnDto> uploadDto, IErrors errors, IWebProxy proxy)
        {
            try
            {
                using (WebClient client = GetWebClient(realm, dbID, proxy))
                {
                    // Construction du nom d'envoie des dtos
                    string boundary = "------------------------" + DateTime.Now.Ticks.ToString("x");
                    // The boundary in this header lacks the two leading dashes that every
                    // delimiter line in the body adds in front of it, as multipart/form-data
                    // requires.
                    client.Headers.Add("Content-Type", "multipart/form-data; boundary=" + boundary);
                    client.Headers.Add("Content-Encoding", "gzip");
                    // ISO-8859-1 maps each byte to one character and back, so the files' bytes
                    // cross the form text unchanged, PDF included.
                    client.Encoding = Encoding.GetEncoding("ISO-8859-1");

                    // Gestion des fichiers
                    string formData = string.Empty;
                    // With no paths the form stays empty and an empty body is posted, while the
                    // DTO headers still go out. With paths, this first delimiter opens the first
                    // part.
                    if (uploadDto.LocalPaths.Count > 0)
                        formData += string.Format("--{0}\r\n", boundary);// Commencer le formulaire
                    foreach (string localPath in uploadDto.LocalPaths)
                    {
                        string typeContent = string.Empty;

                        string formItemFile;

                        // A missing or locked file raises an IOException, FileNotFoundException
                        // included, which is caught below as a file access error. FileShare.Read
                        // lets other readers keep the file open meanwhile.
                        FileStream file = new System.IO.FileStream(localPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

                        try
                        {
                            //Read Memory Stream
                            using (MemoryStream m = new MemoryStream())
                            {
                                // The check is case-sensitive and matches anywhere in the path. So
                                // "a.pdf" and "dir.pdf/a.txt" are sent as application/pdf, while
                                // "A.PDF" goes as text/plain.
                                if (localPath.Contains(".pdf"))
                                {
                                    typeContent = "application/pdf";
                                }
                                else
                                {
                                    typeContent = "text/plain";
                                }
                                file.CopyTo(m);
                                // Parentheses and spaces are removed from the file name before
                                // escaping, so "DSN (1).pdf" becomes "DSN1.pdf". The content is
                                // passed through client.Encoding (ISO-8859-1) as a string, byte
                                // for byte.
                                formItemFile = string.Format("Content-Disposition: form-data; name=bilddatei; filename={1}; filename*=UTF-8''{1}\r\nContent-Type: {2}\r\n\r\n{3}\r\n",
                                                                                           boundary,
                                                                                           Uri.EscapeDataString(Path.GetFileName(localPath.Replace("(", "").Replace(")", "")).Replace(" ","")),
                                                                                           typeContent,
                                                                                           client.Encoding.GetString(m.ToArray()));
                            }
                        }
                        finally
                        {
                            if (file != null) file.Dispose();
                        }
                        formData += formItemFile;

                        // Continuer le formulaire
                        if (uploadDto.LocalPaths.IndexOf(localPath) == uploadDto.LocalPaths.Count - 1)
                        {
                            // IndexOf gives the path's first position in the list. When that is
                            // the last index, the closing delimiter ends the form; otherwise a new
                            // part is opened. With files a and b the body reads "--B", part a,
                            // "--B", part b, "--B--".
                            formData += string.Format("--{0}--\r\n", boundary);// Terminer le formulaire
                        }
                        else
                        {
                            formData += string.Format("--{0}\r\n", boundary);
                        }
                    }

                    // The whole form goes through client.Encoding, the same encoding used to turn
                    // the file bytes into text, which gives the files' bytes back as they were.
                    Byte[] formBytes = client.Encoding.GetBytes(formData);

                    // Gestion des Dtos
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    foreach (SendDsnDto dto in uploadDto.DtoContents)
                    {
                        // Each DTO is serialized with JavaScriptSerializer, not Newtonsoft as in
                        // Send, and added under the same header name "dto", one value per DTO.
                        client.Headers.Add("dto", serializer.Serialize(dto));

                    }

                    // Write Dtos in web site
                    Byte[] responseArray = client.UploadData(client.BaseAddress + "/api/Send" + "/SendDsnWithFile",
                                                                                           "POST",
                                                                                           formBytes);

                    string responseString = Encoding.UTF8.GetString(responseArray);

                    // As in Send, success requires the body to be exactly "true".
                    if (responseString == "true")
                        return true;
                    else
                    {
                        if (errors != null)
                        {
                            // The failure report is Error_NotTrue, filled with the byte count and
                            // the body, then a blank line, then every response header as "name:
                            // value".
                            errors.AddError(String.Format(Resources.Error_NotTrue, responseArray.Length, responseString));
                            errors.AddError(string.Empty);
                            foreach (string key in client.ResponseHeaders.AllKeys)
                            {
                                errors.AddError(String.Format("{0}: {1}", key, client.ResponseHeaders[key]));
                            }
                        }
                        return false;
                    }
                }
            }
            catch (PRIVIVAN.Framework.BusinessLogic.Services.Cloud.CloudSynchronizationErrorException e)
            {
                if (errors != null)
                {
                    errors.AddError(String.Format(Resources.Error_SynchronizationProblemWithCloud, e.Message));
                }
                return false;
            }
            catch (System.IO.IOException e)
            {
                if (errors != null)
                {
                    errors.AddError(String.Format(Resources.Error_FileAccessProblem, e.Message));
                }
                return false;
            }
            catch (WebException e)
            {
                if (errors != null)
                {
                    // Pas de réponse du service
                    // On affiche une erreur au client
                    errors.AddError(String.Format(Resources.Error_WebException, e.Message));
                }
                return false;
            }
        }

        private static bool LocalConnect
        {
            get
            {
                // "ConnectRealm" sert de switch
                // Il n'est pas utilisable en prod.
                // Si contient qqchose, le comportement de la méthode est différent, on ne se connecte plus à connect.
                string realm = ConfigurationManager.AppSettings["ConnectRealm"];
                string localUrl = ConfigurationManager.AppSettings["LocalBaseUrl"];

                // True only when both settings are non-blank, so either one alone keeps the cloud
                // path. Configuration is read again on each access.
                return !(string.IsNullOrWhiteSpace(realm)) && !(string.IsNullOrWhiteSpace(localUrl));
            }
        }

        /// <summary>
        /// Obtient le wec client
        /// </summary>
        public static WebClient GetWebClient(CloudRealm realm, Guid dbID, IWebProxy proxy)
        {
            WebClient client = null;

            if (LocalConnect)
            {
                client = new WebClient();
                string localUrl = ConfigurationManager.AppSettings["LocalBaseUrl"];
                // The base address is LocalBaseUrl followed directly by realm.GetCompanyId's value
                // with no separator added, so any slash between them has to come from
                // LocalBaseUrl.
                client.BaseAddress = localUrl + realm.GetCompanyId(dbID, proxy);

                string user = Environment.MachineName;
                string mdp = "PASSWORD_PLACEHOLDER";
                // HTTP Basic credentials: the machine name and mdp joined by a colon,
                // ASCII-encoded, then Base64-encoded.
                string parameter = Convert.ToBase64String(Encoding.ASCII.GetBytes(user + ":" + mdp));
                client.Headers[HttpRequestHeader.Authorization] = "Basic " + parameter;
            }
            else
            {
                // Outside local mode the client comes from CloudService.CreateWebClient, using the
                // same realm, database id and proxy.
                client = CloudService.CreateWebClient(realm, dbID, proxy);
            }
            return client;
        }

        public static DsnCheckResponseDto CheckDsn(CloudRealm realm, DsnCompanyInfoDto dsnCompanyInfoDto, IErrors errors, IWebProxy proxy)
        {
            // In local mode no request is made, and a response with AllOk and Rights set is
            // returned at once. Otherwise the result is null whenever an error is handled, so
            // callers must check for null.
            if (LocalConnect)
            {
                return new DsnCheckResponseDto()
                {
                    AllOk = true,
                    Rights = true
                };
            }
            try
            {
                // This client comes from CreateAuthenticatedWebClient and, unlike GetWebClient's,
                // takes no database id.
                using (WebClient client = CloudService.CreateAuthenticatedWebClient(realm, proxy))
                {

                    client.Headers[HttpRequestHeader.ContentType] = "application/json";

                    string json = JsonConvert.SerializeObject(dsnCompanyInfoDto);

                    string responseString = Encoding.UTF8.GetString(client.UploadData(client.BaseAddress + "/api/" + "Management/DsnCheckAndCreate",
                                                                                      "POST",
                                                                                      Encoding.UTF8.GetBytes(json)));

                    // A JSON body of null deserializes to null here too.
                    return JsonConvert.DeserializeObject<DsnCheckResponseDto>(responseString);

                }
            }
            catch (CloudSynchronizationErrorException e)
            {
                if (errors != null)
                {
                    errors.AddError(e.Message);
                }
            }
            catch (WebException e)
            {
                HttpWebResponse response = e.Response as HttpWebResponse;

                // As in Send, a WebException with an HTTP response is swallowed and yields null,
                // while one without a response is rethrown.
                if (response == null)
                    throw;
            }

            return null;
        }
    }
}
