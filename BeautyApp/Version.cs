/*
 * SQLite row pairing a model name with the time it was last updated. The parameterless constructor
 * lets SQLite.Net build rows when reading them.
 */
using SQLite.Net.Attributes;
using System;
using Xamarin.Forms;

namespace BeautyApp
{
    //-----------------SYNC-------------
    public class Version
    {
        public Version() { }

        public Version(string model, DateTime lastUpdate) {
            Model = model;
            LastUpdate = lastUpdate;
        }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Model { get; set; }
        public DateTime LastUpdate { get; set; }
    }


}
