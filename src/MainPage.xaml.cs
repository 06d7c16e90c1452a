/*
 * Shows the main page, gives it a MyDataContext for its bindings, and prints the grid when the
 * button is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SilverlightApplication1
{
    public partial class MainPage : UserControl
    {

        public MainPage()
        {
            InitializeComponent();
            this.DataContext = new MyDataContext();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // RadGridView1 is a GridViewDataControl, so this calls the grid overload of Print,
            // which prints a simplified copy rather than the grid on screen.
            RadGridView1.Print();
        }
    }
}
