/*
 * A plain record of one lead: contact fields, category, photo, Url and an external id. Passed to
 * FrmMenu.SaveLead, its Url decides whether it is inserted or replaces one.
 */
namespace Obsalin
{
    public class Lead
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Phone2 { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string Country { get; set; }
        public string Category { get; set; }
        public string Photo { get; set; }
        public string Url { get; set; }
        public string ExtId { get; set; }
        /// <summary>2 once the lead was saved into the ticked lists.</summary>
        public int Progres { get; set; }
    }
}
