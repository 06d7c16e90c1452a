/*
 * Tests MyDataContext.Customers against the shipped Customers.xml and against files written into a
 * temporary working directory. They cover optional children, the cached list, a missing required
 * child and an unparsable Bool.
 */
using System;
using System.IO;
using System.Linq;
using SilverlightApplication1;
using Xunit;

public class CustomersTests
{
    [Fact]
    public void ReadsEveryCustomerFromTheShippedFile()
    {
        var context = new MyDataContext();
        var customers = context.Customers;

        // The list keeps the file's record order: ALPHA, BRAVO, CEDAR, DELTA.
        Assert.Equal(new[] { "ALPHA", "BRAVO", "CEDAR", "DELTA" }, customers.Select(c => c.CustomerID));
        var alpha = customers[0];
        Assert.Equal("Alpha Trading", alpha.CompanyName);
        Assert.Equal("Berlin", alpha.City);
        Assert.Equal("10115", alpha.PostalCode);
        Assert.Equal("030-1234568", alpha.Fax);
        Assert.True(alpha.Bool);
        var bravo = customers[1];
        // BRAVO's record has no PostalCode or Fax, and these come back null instead of throwing.
        Assert.Null(bravo.PostalCode);
        Assert.Null(bravo.Fax);
        Assert.False(bravo.Bool);
        // A second read returns the same list instance, so the list is built once per context.
        Assert.Same(customers, context.Customers);
    }

    [Fact]
    public void MissingRequiredChildOrBadBoolThrows()
    {
        const string record = "<CustomerID>X</CustomerID><CompanyName>C</CompanyName><Country>N</Country><City>T</City>"
            + "<ContactName>P</ContactName><ContactTitle>O</ContactTitle><Address>A</Address>";
        // A fresh folder becomes the working directory so the context reads this test's
        // Customers.xml instead of the shipped one.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string previous = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(folder);
        try
        {
            File.WriteAllText("Customers.xml", "<Root><Customers>" + record + "<Bool>true</Bool></Customers></Root>");
            // This record has no Phone child, and reading it is expected to throw.
            Assert.Throws<NullReferenceException>(() => new MyDataContext().Customers);

            File.WriteAllText("Customers.xml", "<Root><Customers>" + record + "<Phone>1</Phone><Bool>yes</Bool></Customers></Root>");
            // Phone is present now, so the failure can only come from the Bool text yes.
            Assert.Throws<FormatException>(() => new MyDataContext().Customers);
        }
        finally
        {
            // Restore the working directory before deleting the folder so later tests read the
            // shipped file.
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(folder, true);
        }
    }
}
