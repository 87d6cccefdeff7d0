/*
 * Stores per-id flags in SQLite, keyed by the string Id; the constructor starts every flag at 0.
 */
using SQLite.Net.Attributes;

namespace BeautyApp
{
	public class ConsulantMeta
	{
		public ConsulantMeta(){
			CanBeVoted = 0;
			InitialVoteDone = 0;
			IsFavorite = 0;
		}
		[PrimaryKey]
		public string Id { get; set; }
		public int CanBeVoted { get; set; }
		public int InitialVoteDone { get; set; }
		public int IsFavorite { get; set; }
	}
}
