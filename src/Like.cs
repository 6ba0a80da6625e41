/*
 * Entity row tying a userId to a portfolioId with an integer Like1, plus navigation properties to
 * both ends.
 */
namespace GDSite.Models
{
    public partial class Like
    {
        public int Id { get; set; }
        public int userId { get; set; }
        public int portfolioId { get; set; }
        public int Like1 { get; set; }
    
        public virtual Portfolio Portfolio { get; set; }
        public virtual UAccount UAccount { get; set; }
    }
}
