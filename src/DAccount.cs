/*
 * Designer account entity with login credentials, contact and profile fields, and navigation
 * collections of favourites and portfolios.
 */
namespace GDSite.Models
{
    using System.Collections.Generic;
    
    public partial class DAccount
    {
        /// <summary>
        /// Both collections start empty, never null, so a new account can take items before it is
        /// saved.
        /// </summary>
        public DAccount()
        {
            this.Favourties = new HashSet<Favourty>();
            this.Portfolios = new HashSet<Portfolio>();
        }
    
        public int Id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string password { get; set; }
        public string number { get; set; }
        public string address { get; set; }
        public string gender { get; set; }
        public string image { get; set; }
    
        public virtual ICollection<Favourty> Favourties { get; set; }
        public virtual ICollection<Portfolio> Portfolios { get; set; }
    }
}
