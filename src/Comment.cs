/*
 * Entity for a comment on a portfolio, tied by portfolioId and userId; type records whether a user
 * or a designer posted it.
 */
namespace GDSite.Models
{
    public partial class Comment
    {
        public int Id { get; set; }
        public string comment1 { get; set; }
        public int portfolioId { get; set; }
        public int userId { get; set; }
        public string type { get; set; }
    
        public virtual Portfolio Portfolio { get; set; }
        public virtual UAccount UAccount { get; set; }
    }
}
