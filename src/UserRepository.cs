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
            Portfolio p;
            p = de.Portfolios.First(s => s.Id == id);
            return p;


        }

        public void Post(int id,int pid,string comment)
        {
            Comment c = new Comment();
            c.comment1 = comment;
            c.portfolioId = pid;
            c.userId = id;
            c.type = "user";
            de.Comments.Add(c);
            de.SaveChanges();
        }

        public List<Portfolio> GetPortfolios()
        {
            List<Portfolio> p;
            p = de.Portfolios.OrderBy(x => x.d_id).ToList();
            return p;
        }

        public List<DAccount> GetDesigners()
        {
            List<DAccount> p;
            p = de.DAccounts.ToList();
            return p;
        }

        public List<Favourty> GetFavourties(int id)
        {
            List<Favourty> favs = new List<Favourty>();
            favs = de.Favourties.Where(s => s.userId == id).ToList();
            return favs;

        }

        public void AddFavourties(int dId, int userId)
        {
            Favourty f = new Favourty();
            f.dId = dId;
            f.userId = userId;
            de.Favourties.Add(f);
            de.SaveChanges();

        }
    }
}
