/*
 * Thin proxy for bandwidthTest.rem that forwards download, upload and ping probes to the server.
 * No timing is done here.
 */
using System;
using PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy
{
    public class BandwidthTestImpl : IBandwidthTest
    {
        private ServerCluster.Client.IBandwidthTest _bandwidthTest;

        public BandwidthTestImpl(string baseUrl)
        {
            _bandwidthTest =
                (ServerCluster.Client.IBandwidthTest)
                Activator.GetObject(typeof(ServerCluster.Client.IBandwidthTest), baseUrl + @"proxy/tcp/bandwidthTest.rem");
        }
        
        /// <summary>
        /// size is passed through unchecked, so the server decides what zero or negative sizes
        /// return.
        /// </summary>
        public byte[] DownloadTest(int size)
        {
            return _bandwidthTest.DownloadTest(size);
        }

        /// <summary>
        /// The whole array goes in one remote call, so its length sets the payload.
        /// </summary>
        public void UploadTest(byte[] data)
        {
            _bandwidthTest.UploadTest(data);
        }

        public void PingTest()
        {
            _bandwidthTest.PingTest();
        }
    }
}
