/*
 * Sets up a tell-a-friend page that holds localized texts in public fields, the given id and the
 * short language code, and logs an analytics event. The constructor sets the title but assigns no
 * Content.
 */
using Xamarin.Forms;

namespace BeautyApp
{
	public class TellAFriend : ContentPage
	{
		public string PickPhotoButtonText,
						NextPageButtonText,
						DialogSuccessTitle,
						DialogSuccessText,
						OkButtonText,
						ShareButtonText,
						ShareInfoText;
		/// <summary>
		/// Kept exactly as passed to the constructor, without any check.
		/// </summary>
		public string ConsulantId;
		public string Language;

		public TellAFriend (string consulantId)
		{
			Title = Resx.AppResources.TellAFriend;

			// Textbausteine
			PickPhotoButtonText = Resx.AppResources.SelectPhoto;
			NextPageButtonText = Resx.AppResources.Next;
			DialogSuccessTitle = Resx.AppResources.ThankYou;
			DialogSuccessText = Resx.AppResources.ShareThankYou;
			OkButtonText = Resx.AppResources.OK;
			ShareButtonText = Resx.AppResources.ShareOnFB;
			ShareInfoText = Resx.AppResources.ShareInfoText;

			ConsulantId = consulantId;
			// Read once here, so a later change of language does not update this field.
			Language = Config.Instance.GetShortLanguage();

			DependencyService.Get<IAnalytics>().Track("Tell-A-Friend");
		}
	}
}
