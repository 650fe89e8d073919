using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace eDocument.Integration.Oppad
{
    /// <summary>The answer of an Oppad call: success, or the reason it failed.</summary>
    public abstract class Response
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>A form's XML to push to an Oppad service, with the credentials for it.</summary>
    public sealed class PushFileRequest
    {
        public Uri ServiceUrl { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public XmlDocument XmlDocument { get; set; }
    }

    public interface IService
    {
        PushFileResponse PushFile(PushFileRequest request);
    }

    /// <summary>
    /// Pushes the XML document to the service address as an HTTP POST (text/xml, UTF-8) with Basic
    /// credentials. Any 2xx answer is success; otherwise the status and the answer's text are the
    /// error message.
    /// </summary>
    public sealed class Service : IService
    {
        public PushFileResponse PushFile(PushFileRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));

            var webRequest = (HttpWebRequest)WebRequest.Create(request.ServiceUrl);
            webRequest.Method = "POST";
            webRequest.ContentType = "text/xml; charset=utf-8";
            webRequest.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(request.Username + ":" + request.Password));
            using (Stream body = webRequest.GetRequestStream())
            using (var writer = new StreamWriter(body, new UTF8Encoding(false)))
                request.XmlDocument.Save(writer);

            var response = new PushFileResponse();
            try
            {
                using (var webResponse = (HttpWebResponse)webRequest.GetResponse())
                    response.IsSuccess = (int)webResponse.StatusCode / 100 == 2;
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse failed)
            {
                using (var reader = new StreamReader(failed.GetResponseStream()))
                    response.ErrorMessage = (int)failed.StatusCode + " " + failed.StatusDescription + ": " + reader.ReadToEnd();
                response.IsSuccess = false;
            }
            return response;
        }
    }
}
