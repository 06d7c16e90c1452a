/*
 * Builds the customer list from Customers.xml the first time it is read, then returns the same
 * collection on every later read.
 */
using Telerik.Windows.Data;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace SilverlightApplication1
{
    public class MyDataContext
    {

        ObservableCollection<Customer> _Customers;
        public ObservableCollection<Customer> Customers
        {
            get
            {
                // Loading is lazy and happens only once; if the load throws, _Customers is already
                // set to an empty collection, so later reads return that empty list.
                if (_Customers == null)
                {
                    _Customers = new ObservableCollection<Customer>();
                    var xdoc = XDocument.Load("Customers.xml");
                    // Each element named "Customers" becomes one Customer.
                    foreach (var desc in xdoc.Descendants("Customers"))
                    {
                        var cust = new Customer();
                        // These elements are required: if one is missing, Element returns null and
                        // reading Value throws.
                        cust.CustomerID = desc.Element("CustomerID").Value;
                        cust.CompanyName = desc.Element("CompanyName").Value;
                        cust.Country = desc.Element("Country").Value;
                        cust.City = desc.Element("City").Value;
                        cust.ContactName = desc.Element("ContactName").Value;
                        cust.ContactTitle = desc.Element("ContactTitle").Value;
                        cust.Address = desc.Element("Address").Value;
                        // PostalCode and Fax are optional and become null when absent.
                        cust.PostalCode = desc.Element("PostalCode") != null ? desc.Element("PostalCode").Value : null;
                        cust.Phone = desc.Element("Phone").Value;
                        cust.Fax = desc.Element("Fax") != null ? desc.Element("Fax").Value : null;
                        // The explicit bool conversion of XElement throws if the element is
                        // missing or its text is not a boolean.
                        cust.Bool = (bool)desc.Element("Bool");
                        _Customers.Add(cust);
                    }
                }
                return _Customers;
            }

        }
    }
}
