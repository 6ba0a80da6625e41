/*
 * Repeats UAccount's validation attributes on properties with the same names, so the rules can be
 * attached to UAccount by name without editing the entity class.
 */
namespace GDSite.Models
{
    using System.ComponentModel.DataAnnotations;

    public class UAccountMetaData
    {
        public int Id { get; set; }
        [Required(ErrorMessage = "Required")]
        public string name { get; set; }
        [Required(ErrorMessage = "Required")]
        [DataType(DataType.EmailAddress)]
        public string email { get; set; }
        /// <summary>
        /// Each attribute here is written twice, once here and once on UAccount, so the two sets of
        /// rules are kept in step by hand.
        /// </summary>
        [Required(ErrorMessage = "Required")]
        [MinLength(6)]
        public string password { get; set; }
        [Required(ErrorMessage = "Required")]
        [DataType(DataType.PhoneNumber)]
        public string number { get; set; }
        [Required(ErrorMessage = "Required")]
        public string address { get; set; }
        [Required(ErrorMessage = "Required")]
        public string gender { get; set; }
        [Required(ErrorMessage = "Required")]
        public string image { get; set; }
        /// <summary>
        /// Unlike on UAccount, confirmPass here has no Required attribute; it only has to match
        /// password.
        /// </summary>
        [Compare("password", ErrorMessage = "The password and confirmation password do not match.")]
        public string confirmPass { get; set; }
    }
}
