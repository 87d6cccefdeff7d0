namespace BeautyApp
{
	/// <summary>
	/// Which user data a request needs; the numbers are those of Config.RequestType (ORDER..CATALOG).
	/// </summary>
	public enum RequestType
	{
		Details = 0,
		Coupon = 2,
		Unsubscribe = 4,
		Mail = 5,
		ZIP = 6,
		UserData = 7,
		Countries = 8
	}
}
