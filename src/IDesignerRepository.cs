/*
 * Declares the portfolio and comment operations DesignerRepository implements, so callers can
 * depend on this contract instead of the concrete class.
 */
namespace GDSite.Models
{
    using System.Collections.Generic;

    public interface IDesignerRepository
    {
        void Add(Portfolio p);
        void Delete(int id);
        void Post(int id, int pid, string comment);
        Portfolio get(int id);
        void Update(int id, string title, string desc, string detail);
        List<Portfolio> getPortfolios(int id);
    }
}
