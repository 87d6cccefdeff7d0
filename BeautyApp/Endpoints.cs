/*
 * Exposes three server settings as instance properties that read and write static Config fields,
 * so every Endpoints instance shares one set of values. DiscoverEndpoints fetches JSON from a URL
 * and lets deserialization push those values into Config.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace BeautyApp
{
	public class Endpoints
	{
		public Endpoints ()
		{
		}

		/// <summary>
		/// Each setter writes Config first and then passes the new value to WriteInDebug.
		/// </summary>
		public string mobile_service_url {
			get {
				return Config.MOBILE_SERVICE_URL;
			}
			set {
				Config.MOBILE_SERVICE_URL = value;
				WriteInDebug ("MOBILE_SERVICE_URL", Config.MOBILE_SERVICE_URL);
			}
		}

		public string mobile_service_key {
			get {
				return Config.MOBILE_SERVICE_KEY;
			}
			set {
				Config.MOBILE_SERVICE_KEY = value;
				WriteInDebug ("MOBILE_SERVICE_KEY", Config.MOBILE_SERVICE_KEY);
			}
		}

		public string beauty_app_root_server_path {
			get {
				return Config.BEAUTY_APP_ROOT_SERVER_PATH;
			}
			set {
				Config.BEAUTY_APP_ROOT_SERVER_PATH = value;
				WriteInDebug ("BEAUTY_APP_ROOT_SERVER_PATH", Config.BEAUTY_APP_ROOT_SERVER_PATH);
			}
		}

		public override string ToString ()
		{
			return string.Format ("[Endpoints: mobile_service_url={0}, mobile_service_key={1}, beauty_app_root_server_path={2}]", mobile_service_url, mobile_service_key, beauty_app_root_server_path);
		}



		/// <summary>
		/// Returns null on success and an Exception instead of throwing; the caller's thread blocks
		/// on .Result until the request and the body read finish.
		/// </summary>
		public static Exception DiscoverEndpoints (string url)
		{
			Exception ex = null;
			try {
				using var client = new HttpClient ();
				using var result = client.GetAsync (url).Result;
				if (result.IsSuccessStatusCode) {				
					var content = result.Content.ReadAsStringAsync ().Result;
					// Deserializing calls the property setters, which write each matching JSON key
					// into Config; keys absent from the JSON leave their Config value unchanged,
					// so the returned object itself is not needed.
					Endpoints res = JsonConvert.DeserializeObject<Endpoints> (content);
				} else {				
					// A non-success status, such as 404, is reported through the returned
					// exception with the response text in its message.
					ex = new Exception (string.Format ("Problems by discovering the endpoints {0}", result));
				}
			} catch (Exception e) {
				ex = new Exception ("Exception by discovering the endpoints", e);
			}
			return ex;
		}

		private void WriteInDebug (string what, string newValue)
		{
		}
	}
}
