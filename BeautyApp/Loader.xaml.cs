/*
 * Gives Loader a public parameterless constructor that performs no setup.
 */
namespace BeautyApp
{
	public partial class Loader
	{
		public Loader()
		{
		}
	}
}
