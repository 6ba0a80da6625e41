/*
 * Stores and reads designer portfolios and designer comments through one Entity Framework context
 * owned by each repository instance. Every write calls SaveChanges at once, so each call commits
 * on its own.
 */
namespace GDSite.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public class DesignerRepository : IDesignerRepository
    {
        private Database1Entities de = new Database1Entities();

        public void Add(Portfolio p)
        {
            de.Portfolios.Add(p);
            de.SaveChanges();
        }

        public void Delete(int id)
        {
            // First throws when no portfolio has this id, so an unknown id fails before anything
            // is removed.
            var portfolio = de.Portfolios.First(s => s.Id == id);
            de.Portfolios.Remove(portfolio);
            de.SaveChanges();
        }

        public void Post(int id, int pid, string comment)
        {
            Comment c = new Comment();
            c.comment1 = comment;
            c.portfolioId = pid;
            c.userId = id;
            // The "designer" tag separates these rows from the comments UserRepository saves with
            // "user".
            c.type = "designer";
            de.Comments.Add(c);
            de.SaveChanges();
        }

        public Portfolio get(int id)
        {
            return de.Portfolios.First(s => s.Id == id);
        }
        public void Update(int id, string title,string desc, string detail)
        {

            // The portfolio is loaded and tracked first; marking it Modified makes SaveChanges
            // write every scalar column of the row.
            var portfolio = de.Portfolios.First(s => s.Id == id);
            portfolio.portfolioName = title;
            portfolio.projDesc = desc;
            portfolio.projDetail = detail;
            de.Entry(portfolio).State =  System.Data.Entity.EntityState.Modified;
            de.SaveChanges();

        }

        public List<Portfolio> getPortfolios(int id)
        {
            // Returns an empty list, not null, when no portfolio has this d_id.
            return de.Portfolios.Where(s => s.d_id == id).ToList();
        }
    }
}
