/*
 * Serves user-side reads of portfolios and designers and records user comments and favourites,
 * each through the repository's own Entity Framework context. Writes call SaveChanges straight
 * away.
 */
namespace GDSite.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public class UserRepository : IUserRepository
    {
        private Database1Entities de = new Database1Entities();


        public Portfolio GetDetail(int id)
        {
            // First throws if no portfolio has this id rather than returning null.
            return de.Portfolios.First(s => s.Id == id);


        }

        public void Post(int id,int pid,string comment)
        {
            Comment c = new Comment();
            c.comment1 = comment;
            c.portfolioId = pid;
            c.userId = id;
            // Tagged "user" so these comments differ from the ones DesignerRepository saves as
            // "designer".
            c.type = "user";
            de.Comments.Add(c);
            de.SaveChanges();
        }

        public List<Portfolio> GetPortfolios()
        {
            // Sorting by d_id places each designer's portfolios next to one another.
            return de.Portfolios.OrderBy(x => x.d_id).ToList();
        }

        public List<DAccount> GetDesigners()
        {
            return de.DAccounts.ToList();
        }

        public List<Favourty> GetFavourties(int id)
        {
            return de.Favourties.Where(s => s.userId == id).ToList();

        }

        public void AddFavourties(int dId, int userId)
        {
            Favourty f = new Favourty();
            f.dId = dId;
            f.userId = userId;
            // Nothing here looks for an existing pair, so repeat calls add another row.
            de.Favourties.Add(f);
            de.SaveChanges();

        }
    }
}
