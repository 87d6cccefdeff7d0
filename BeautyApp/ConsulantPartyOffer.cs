/*
 * SQLite.Net table rows for consultant data and party types. ConsulantRating and ConsulantImage
 * use ConsulantId as primary key, so each holds one row per consultant. ConsulantPartyOffer gets
 * an auto-incremented Id and an indexed ConsulantId, so a consultant can have many offers, each
 * pointing to a PartyType by PartyTypeId. PartyType stores one label per language and picks one at
 * read time.
 */
using SQLite.Net.Attributes;
using System;

namespace BeautyApp
{
    public class ConsulantRating
    {
        public ConsulantRating() { }
        public string id { get; set; }
        /// <summary>
        /// As primary key, a second rating for the same consultant replaces the row rather than
        /// adding one.
        /// </summary>
        [PrimaryKey]
        public string ConsulantId { get; set; }
        public int Rating { get; set; }
        public DateTime LastUpdate { get; set; }

    }
    public class ConsulantImage
    {
        public ConsulantImage() { }

        public int Id { get; set; }
        [PrimaryKey]
        public string ConsulantId { get; set; }
        public string Base64Image { get; set; }
        public DateTime LastUpdate { get; set; }

    }
    public class ConsulantPartyOffer
    {
        public ConsulantPartyOffer() { }

        /// <summary>
        /// Left at 0 on insert, the database assigns the next Id.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        /// <summary>
        /// Indexed, not unique, so lookups of all offers of one consultant stay fast.
        /// </summary>
        [Indexed]
        public string ConsulantId { get; set; }
        public int PartyTypeId { get; set; }
        public DateTime LastUpdate { get; set; }
    }

    public class PartyType
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string PartyType_DE { get; set; }
        public string PartyType_NL {get;set;}
        public string PartyType_FR { get; set; }

        /// <summary>
        /// Ignored by SQLite, so it is computed on every read and never stored.
        /// </summary>
        [Ignore]
        public string Name
        {
            get
            {
                // NL and FR get their own column; any other language falls back to PartyType_DE.
                switch (Config.Instance.GetLanguage())
                {
                    case Config.Lang.NL: return PartyType_NL;
                    case Config.Lang.FR: return PartyType_FR;
                    default: return PartyType_DE;
                }
            }
        }

        public int IsDeleted { get; set; }
        public DateTime LastUpdate { get; set; }

    }
}
