/*
 * Carries a request's parameters. The constructor sets DesiredDate to the current time,
 * PartyAsGuest to 0 and CouponCode to empty, while the ids stay null and RequestType stays 0.
 */
using System;

namespace BeautyApp
{
	public class RequestViewModel
	{
		public RequestViewModel()
		{
			DesiredDate = string.Format("{0:d.M.yyyy HH:mm:ss}", DateTime.Now);
			PartyAsGuest = 0;
			CouponCode = string.Empty;
		}

		public string ConsulantId
		{
			get;
			set;
		}

		public string UserGuid
		{
			get;
			set;
		}

		public int RequestType
		{
			get;
			set;
		}

		public string DesiredDate
		{
			get;
			set;
		}

		public int PartyAsGuest
		{
			get;
			set;
		}

		public string CouponCode
		{
			get;
			set;
		}
	}
}
