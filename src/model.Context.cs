/*
 * Entity Framework context over six entity sets, configured entirely from the connection string
 * named Database1Entities.
 */
namespace GDSite.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class Database1Entities : DbContext
    {
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building the model from the classes; the mapping
            // must come from the model referenced by the connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Comment> Comments { get; set; }
        public DbSet<DAccount> DAccounts { get; set; }
        public DbSet<Favourty> Favourties { get; set; }
        public DbSet<Like> Likes { get; set; }
        public DbSet<Portfolio> Portfolios { get; set; }
        public DbSet<UAccount> UAccounts { get; set; }
    }
}
