// Stand-in for the Rivets App Links library: AppLinkUrl parses an incoming link's query into InputQueryParameters.
using System.Collections.Generic;
using System.Net;

namespace Rivets
{
	public class AppLinkUrl
	{
		public IDictionary<string, string> InputQueryParameters { get; } = new Dictionary<string, string> ();

		public AppLinkUrl (string url)
		{
			var query = url ?? string.Empty;
			var q = query.IndexOf ('?');
			query = q < 0 ? string.Empty : query.Substring (q + 1);
			var hash = query.IndexOf ('#');
			if (hash >= 0)
				query = query.Substring (0, hash);
			foreach (var pair in query.Split ('&')) {
				if (pair.Length == 0)
					continue;
				var eq = pair.IndexOf ('=');
				var key = WebUtility.UrlDecode (eq < 0 ? pair : pair.Substring (0, eq));
				InputQueryParameters [key] = eq < 0 ? string.Empty : WebUtility.UrlDecode (pair.Substring (eq + 1));
			}
		}
	}
}
