/*
 * Groups basket lines with a consultant id and a user guid; BasketItems stays null until a list is
 * assigned.
 */
using Xamarin.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BeautyApp
{
	public class BasketViewModel
	{
		public BasketViewModel()
		{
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

		public List<BasketItem> BasketItems
		{
			get; set;
		}
	}
}
