/*
 * Prints any UIElement across several pages by shifting it upward inside a canvas, one
 * printable-area height per page. Grids first get a plain copy with the same data, columns,
 * sorting, grouping and filtering, and that copy is what gets printed.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Printing;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
namespace SilverlightApplication1
{
    public static class PrintExtensions
    {
        private static GridViewDataControl ToPrintFriendlyGrid(this GridViewDataControl source)
        {
            // The copy has no row indicator, group panel, freezing or filter UI, and groups start
            // expanded so every row shows up on paper.
            var result = new RadGridView()
            {
                DataContext = source.DataContext,
                ItemsSource = source.ItemsSource,
                RowIndicatorVisibility = Visibility.Collapsed,
                ShowGroupPanel = false,
                CanUserFreezeColumns = false,
                IsFilteringAllowed = false,
                AutoExpandGroups = true,
                AutoGenerateColumns = false,

            };

            foreach (var column in source.Columns.OfType<GridViewDataColumn>())
            {
                GridViewDataColumn newColumn = new GridViewDataColumn();
                // Each column binds to a property path taken from the source column's UniqueName,
                // so this only works when UniqueName names a data member.
                newColumn.DataMemberBinding = new Binding(column.UniqueName);
                result.Columns.Add(newColumn);
            }
            StyleManager.SetTheme(result, StyleManager.GetTheme(source));
            // The descriptors are copied so the printed rows keep the on-screen order, grouping
            // and filtering.
            result.SortDescriptors.AddRange(source.SortDescriptors);
            result.GroupDescriptors.AddRange(source.GroupDescriptors);
            result.FilterDescriptors.AddRange(source.FilterDescriptors);
            // With scrollbars hidden, no scrollbar chrome appears on the printed pages.
            ScrollViewer.SetHorizontalScrollBarVisibility(result, ScrollBarVisibility.Hidden);
            ScrollViewer.SetVerticalScrollBarVisibility(result, ScrollBarVisibility.Hidden);
            
            
            return result;
        }

        public static void Print(this GridViewDataControl source)
        {
            GridViewDataControl printFriendlyGrid = source.ToPrintFriendlyGrid();
            // There is no grid overload that takes a name, so this calls the UIElement overload
            // and prints the copy.
            printFriendlyGrid.Print("RadGridView Print");
        }

        public static void Print(this UIElement source)
        {
            Print(source, null);
        }

        public static void Print(this UIElement source, string documentName)
        {
            PrintDocument doc = new PrintDocument();
            double offsetY = 0;
            double totalHeight = 0;

            Canvas canvas = new Canvas();
            // An element can have only one parent, so source must not already be in the visual
            // tree; the fresh grid copy meets this.
            canvas.Children.Add(source);
           
            doc.PrintPage += (s, e) =>
            {
                e.PageVisual = canvas;
                
                // The height is read once, on the first page, and reused; if it reads as zero,
                // only one page is printed.
                if (totalHeight == 0)
                {
                    totalHeight = source.DesiredSize.Height;
                }

                // For example, with a height of 2500 and a printable height of 1000, the pages
                // start at 0, -1000 and -2000, and printing stops once the offset reaches 3000.
                Canvas.SetTop(source, -offsetY);
                offsetY += e.PrintableArea.Height;

                // Printing continues while the offset is still inside the content, so no blank page
                // follows content that fills its last page exactly; the first page always prints.
                e.HasMorePages = offsetY < totalHeight;
            };

            doc.Print(documentName);
        }
    }
}
