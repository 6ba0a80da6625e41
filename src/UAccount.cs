/*
 * User account entity whose data annotations drive validation: every field except Id is required,
 * password needs at least six characters, and confirmPass must equal password.
 */
namespace GDSite.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    public partial class UAccount
    {
        /// <summary>
        /// Empty collections mean a new account's Comments, Favourties and Likes are never null
        /// before it is saved.
        /// </summary>
        public UAccount()
        {
            this.Comments = new HashSet<Comment>();
            this.Favourties = new HashSet<Favourty>();
            this.Likes = new HashSet<Like>();
        }
    
        public int Id { get; set; }
        [Required(ErrorMessage = "Required")]
        public string name { get; set; }
        [Required(ErrorMessage = "Required")]
        [DataType(DataType.EmailAddress)]
        public string email { get; set; }
        /// <summary>
        /// MinLength(6) counts characters, so a five-character password fails validation even
        /// though it is present.
        /// </summary>
        [Required(ErrorMessage = "Required")]
        [MinLength(6)]
        public string password { get; set; }
        [DataType(DataType.PhoneNumber)]
        [Required(ErrorMessage = "Required")]
        public string number { get; set; }
        [Required(ErrorMessage = "Required")]
        public string address { get; set; }
        [Required(ErrorMessage = "Required")]
        public string gender { get; set; }
        [Required(ErrorMessage = "Required")]
        public string image { get; set; }
        /// <summary>
        /// Compare finds the password property by its name string, so renaming password also means
        /// changing this string.
        /// </summary>
        [Required(ErrorMessage = "Required")]
        [Compare("password", ErrorMessage = "The password and confirmation password do not match.")]
        public string confirmPass { get; set; }
    
        public virtual ICollection<Comment> Comments { get; set; }
        public virtual ICollection<Favourty> Favourties { get; set; }
        public virtual ICollection<Like> Likes { get; set; }
    }
}
