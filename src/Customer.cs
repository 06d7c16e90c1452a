/*
 * Holds one customer record in settable properties; the tests below expect a data context to fill
 * one from each Customers element.
 */
namespace SilverlightApplication1
{
    public class Customer
    {
        public string CustomerID { get; set; }
        public string CompanyName { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string ContactName { get; set; }
        public string ContactTitle { get; set; }
        public string Address { get; set; }
        public string PostalCode { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        /// <summary>
        /// The tests expect true or false text here; other text such as yes makes reading fail with
        /// FormatException.
        /// </summary>
        public bool Bool { get; set; }
    }
}
