/*
 * Entity row linking a userId to a dId, with navigation properties to the matching UAccount and
 * DAccount.
 */
namespace GDSite.Models
{
    public partial class Favourty
    {
        public int Id { get; set; }
        public int userId { get; set; }
        public int dId { get; set; }
    
        public virtual DAccount DAccount { get; set; }
        public virtual UAccount UAccount { get; set; }
    }
}
