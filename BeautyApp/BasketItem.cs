/*
 * Flat basket line that carries only a product's id and name plus a quantity, with no Product
 * object.
 */
using Xamarin.Forms;
using Newtonsoft.Json;

namespace BeautyApp
{
	public class BasketItem
	{
		public BasketItem()
		{
		}

		public string ProductId
		{
			get;
			set;
		}

		public string ProductName
		{
			get;
			set;
		}

		public int Amount
		{
			get;
			set;
		}
	}
}
