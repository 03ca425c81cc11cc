/*
 * Serves a single file, clientaccesspolicy.xml, over a REST-style GET endpoint, reading it from
 * the process's current directory and setting the response content type from its extension.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;


namespace TorteRo.Common
{
    [ServiceContract]
    public interface IFileHost {
        /// <summary>
        /// The template binds the request's path segment to the filename parameter, so a GET for
        /// clientaccesspolicy.xml under the endpoint's address reaches this method.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "{filename}")]
        Stream Files(string filename);
    }

    public class FileHostService : IFileHost
    {
        public Stream Files(string filename)
        {
            // The name comparison ignores case, and any other name throws before the disk is
            // touched.
            if (!filename.ToLower().Equals("clientaccesspolicy.xml"))
            {
                throw new ApplicationException("only clientaccesspolicy.xml allowed");
            }
            // The relative name resolves against the current directory, which Program sets to the
            // executable's folder.
            Stream stream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            // For "clientaccesspolicy.xml" the last dot is at index 18 and the length is 22, so
            // the substring taken is ".xml".
            int dotIndex = filename.LastIndexOf(".");
            string ext = filename.Substring(dotIndex, filename.Length - dotIndex);

            switch(ext){
                case ".html":
                case ".htm":
                    WebOperationContext.Current.OutgoingResponse.ContentType = "text/html";break;
                case ".xap":
                    WebOperationContext.Current.OutgoingResponse.ContentType = "application/x-silverlight-2-b2"; break;
                case ".xml":
                    WebOperationContext.Current.OutgoingResponse.ContentType = "text/xml"; break;
                default:
                    throw new ApplicationException("File type not supported"); 
            }
            return stream;
        }
    }
}
