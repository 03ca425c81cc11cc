/*
 * Checks over HTTP that the host's file service on port 8087 returns the policy file from the bin
 * directory as text/xml and refuses any other file name. Both tests share the host started by the
 * collection fixture.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class FileHostServiceTests
    {
        private readonly HostFixture host;

        public FileHostServiceTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void ServesThePolicyFileAsXml()
        {
            Assert.Contains("TorteRo.Common.FileHostService Ready.", host.Output);
            using (HttpClient client = new HttpClient())
            {
                // Result blocks until the response has arrived, keeping the test synchronous.
                HttpResponseMessage response = client.GetAsync("http://localhost:8087/clientaccesspolicy.xml").Result;

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal("text/xml", response.Content.Headers.ContentType.MediaType);
                Assert.Equal(File.ReadAllText(Path.Combine(HostFixture.BinDirectory, "clientaccesspolicy.xml")),
                    response.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void RefusesAnyOtherName()
        {
            using (HttpClient client = new HttpClient())
            {
                // This file lies in the host's directory, so the expected 500 shows that the name
                // itself is refused, not merely missing.
                HttpResponseMessage response = client.GetAsync("http://localhost:8087/TorteRo.ConsoleHost.exe.config").Result;

                Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            }
        }
    }
}
