// Stand-in for Telerik UI for Silverlight's Telerik.Windows.Data assembly, which the Silverlight build
// references. MyDataContext.cs names this namespace and uses nothing from it, so the test build needs
// only the namespace itself.
namespace Telerik.Windows.Data
{
}
