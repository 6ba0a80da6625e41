/*
 * Declares admin operations that return lists of user accounts, designer accounts or portfolios,
 * plus DeleteD and DeleteU, which each take an integer id.
 */
namespace GDSite.Models
{
    using System.Collections.Generic;

    public interface IAdminRepository
    {

        List<UAccount> Delete();
        List<UAccount> Main();
        List<DAccount> DeleteDesigner();
        List<DAccount> ViewAll();
        void DeleteD(int id);
        void DeleteU(int id);
        List<Portfolio> ViewPortfolio();


    }
}
