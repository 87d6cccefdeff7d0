using BeautyApp;
using Xunit;

namespace BeautyApp.Tests
{
	/// <summary>
	/// Rules of the shared app that need no platform.
	/// </summary>
	public class SharedAppRulesTests
	{
		static AppUser User(string street = "Hauptstr. 1", string city = "Berlin") => new AppUser
		{
			FirstName = "Eva", LastName = "Berg", Street = street, Zip = "10115", City = city, Mail = "eva@example.org"
		};

		[Fact]
		public void IsCompleteAsksEachRequestTypeForItsOwnFields()
		{
			var full = User();
			foreach (RequestType type in new[] { RequestType.Details, RequestType.Coupon, RequestType.Unsubscribe, RequestType.Mail, RequestType.ZIP, RequestType.UserData, RequestType.Countries })
				Assert.True(full.IsComplete((int)type), type.ToString());

			// Details needs the postal address; the coupon fallback does not.
			var noAddress = User(street: null, city: "");
			Assert.False(noAddress.IsComplete((int)RequestType.Details));
			Assert.True(noAddress.IsComplete((int)RequestType.Coupon));

			var zipOnly = new AppUser { Zip = "10115" };
			Assert.True(zipOnly.IsComplete((int)RequestType.ZIP));
			Assert.False(zipOnly.IsComplete((int)RequestType.Mail));
			Assert.False(zipOnly.IsComplete((int)RequestType.Unsubscribe));
			Assert.False(zipOnly.IsComplete((int)RequestType.Coupon));

			// The own-data and country forms never ask for data first.
			var empty = new AppUser();
			Assert.True(empty.IsComplete((int)RequestType.UserData));
			Assert.True(empty.IsComplete((int)RequestType.Countries));
		}
	}
}
