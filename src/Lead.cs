/*
 * One lead per phone: SaveItemHelper matches leads by Phone and compares their JSON to choose
 * update or ignore.
 */
namespace Obsalin
{
    /// <summary>One phone found on a listing, with the listing's data.</summary>
    public class Lead
    {
        public string Phone { get; set; }
        public string Name { get; set; }
        public int IsMobile { get; set; }
        public string Address { get; set; }
        public string Price { get; set; }
        public string Types { get; set; }
        public string Area { get; set; }
        public string Rooms { get; set; }
        public string Status { get; set; }
        public string Publications { get; set; }
        public string Link { get; set; }
        /// <summary>
        /// Email is serialized with the rest, so a changed email alone counts as an update.
        /// </summary>
        public string Email { get; set; }
    }
}
