/*
 * Holds the seven captions of the About page for one language, filled by position through the
 * constructor, so arguments must follow the parameter order.
 */
namespace CountdownAnniversary.Utils
{
    /// <summary>
    /// ProductService keeps one of these per culture code.
    /// </summary>
    internal class TitleModel
    {
        public string Developer { get; set; }
        public string WebSite { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string PrivacyPolicy { get; set; }
        public string UserAgreement { get; set; }
        public string OurProducts { get; set; }

        public TitleModel(string developer,string website,string email,string phone,string privacyPolicy,string userAgreement,string ourProducts)
        {
            this.Developer = developer;
            this.WebSite = website;
            this.Email = email;
            this.Phone = phone;
            this.PrivacyPolicy = privacyPolicy;
            this.UserAgreement = userAgreement;
            this.OurProducts = ourProducts;
        }
    }
}
