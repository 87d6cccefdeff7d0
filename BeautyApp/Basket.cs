/*
 * Pairs a product with a quantity; the one-argument constructor sets the quantity to 1, and the
 * parameterless one leaves Product null and Amount 0.
 */
namespace BeautyApp
{
	public class Basket
	{
		public Basket()
		{
			
		}

		public Basket(Product product)
		{
			Product = product;
			Amount = 1;
		}

		public Basket(Product product, int amount)
		{
			Product = product;
			Amount = amount;
		}

		public virtual Product Product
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
