/*
 * Holds one lead's page address and contact fields as plain settable properties.
 * ResultGrid.AddData keeps a lead, shows its Url, Name, Phone, City and Email in the grid, and
 * then sets Progres to 2.
 */
namespace Obsalin
{
    public class Lead
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string ExtId { get; set; }
        public string Phone { get; set; }
        public string Phone2 { get; set; }
        public string City { get; set; }
        public string Postal { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public string Country { get; set; }
        public string Search { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// 2 once the lead is kept in the results.
        /// </summary>
        public int Progres { get; set; }
    }
}
