/*
 * Entity for one portfolio with three image strings, its owner key d_id, and collections of its
 * comments and likes.
 */
namespace GDSite.Models
{
    using System.Collections.Generic;
    
    public partial class Portfolio
    {
        /// <summary>
        /// Starting both collections empty keeps Comments and Likes non-null on new instances, so
        /// items can be added before saving.
        /// </summary>
        public Portfolio()
        {
            this.Comments = new HashSet<Comment>();
            this.Likes = new HashSet<Like>();
        }
    
        public int Id { get; set; }
        public int d_id { get; set; }
        public string portfolioName { get; set; }
        public string projDesc { get; set; }
        public string projDetail { get; set; }
        public string image1 { get; set; }
        public string image2 { get; set; }
        public string image3 { get; set; }
    
        public virtual ICollection<Comment> Comments { get; set; }
        public virtual DAccount DAccount { get; set; }
        public virtual ICollection<Like> Likes { get; set; }
    }
}
