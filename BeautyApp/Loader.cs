namespace BeautyApp
{
	public partial class Loader
	{
		/// <summary>
		/// Creates the table of every stored type (existing tables are kept) and stores one empty
		/// AppUser when none is stored, since several pages read the user without a null check.
		/// </summary>
		public static void InitDB()
		{
			var db = DataStore.Instance.GetSQLiteConnection();
			db.CreateTable<AppUser>();
			db.CreateTable<AppVersion>();
			db.CreateTable<BeautyTip>();
			db.CreateTable<Consulant>();
			db.CreateTable<ConsulantMeta>();
			db.CreateTable<ConsulantPartyOffer>();
			db.CreateTable<HTMLContent>();
			db.CreateTable<PartyType>();
			db.CreateTable<Product>();
			db.CreateTable<Version>();

			if (db.Table<AppUser>().Count() == 0)
			{
				db.Insert(new AppUser());
			}
		}
	}
}
