/*
 * A WebClient that uses the given proxy, asks HTTP servers for gzip or deflate bodies and unpacks
 * them automatically, and turns off request caching.
 */
using System;
using System.Net;
using System.Net.Cache;

namespace Dorvanex.ApplicationUpdater.Internal
{
	internal sealed class CompressingWebClient : WebClient
	{
		static CompressingWebClient()
		{
			// This sets the process-wide default, so every later WebRequest skips caches, not only
			// this client's requests.
			WebRequest.DefaultCachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
		}

		public CompressingWebClient(IWebProxy proxy)
		{
			Proxy = proxy;
		}

		protected override WebRequest GetWebRequest(Uri address)
		{
			var request = base.GetWebRequest(address);
			var httpRequest = request as HttpWebRequest;
			if (httpRequest != null)
			{
				httpRequest.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");
				httpRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
			}
			return request;
		}
	}
}
