/*
 * Declares the operations UserRepository implements: portfolio lookup and listing, designer
 * listing, user comments, and reading and adding Favourty rows.
 */
namespace GDSite.Models
{
    using System.Collections.Generic;

    public interface IUserRepository
    {
        Portfolio GetDetail(int id);
        void Post(int id, int pid, string comment);
        List<Portfolio> GetPortfolios();
        List<DAccount> GetDesigners();
        List<Favourty> GetFavourties(int id);
        void AddFavourties(int dId, int userId);
    }
}
