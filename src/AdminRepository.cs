/*
 * Admin data access over one data context kept for the repository's lifetime: lists of users,
 * designers and portfolios, and deletion of one user or designer by id.
 */
namespace GDSite.Models
{
    using System.Collections.Generic;
    using System.Linq;

    public class AdminRepository : IAdminRepository
    {
        private Database1Entities de = new Database1Entities();

        public List<UAccount> Delete() { return Main(); }

        public List<UAccount> Main() { return de.UAccounts.ToList(); }

        public List<DAccount> DeleteDesigner() { return ViewAll(); }

        public List<DAccount> ViewAll() { return de.DAccounts.ToList(); }

        public void DeleteD(int id)
        {
            // First throws when no designer has this id, and then nothing is saved.
            de.DAccounts.Remove(de.DAccounts.First(s => s.Id == id));
            de.SaveChanges();
        }

        public void DeleteU(int id)
        {
            de.UAccounts.Remove(de.UAccounts.First(s => s.Id == id));
            de.SaveChanges();
        }

        public List<Portfolio> ViewPortfolio() { return de.Portfolios.ToList(); }
    }
}
