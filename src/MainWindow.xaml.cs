/*
 * Reads a cost and a sales-tax percentage from two text boxes, computes the tax and the total, and
 * shows both as US-dollar amounts. The compute click first changes the grid row sizes, then parses
 * both inputs, passes them to ComputeTax and hands the result to ShowResult. Reset puts the row
 * sizes back. Any parse or arithmetic failure becomes 0 rather than an error.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Diagnostics;

namespace SalesTaxCalculator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        public MainWindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Setting Handled to true discards the typed text, so keystrokes made only of letters and
        /// the listed symbols are blocked while digits and '.' get through.
        /// </summary>
        private void NumberValidationTextBox(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^((?:[A-Za-z-'`{}\"^+<>~%*_;,@:?!()$#/\\=]|&[#])*&?)$");
            e.Handled = regex.IsMatch(e.Text);
        }

        private void btnCompute_Click(object sender, RoutedEventArgs e)
        {
            // Collapses the first row and gives its share to the third; btnReset_Click reverses
            // this.
            Row1.Height = new GridLength(0, GridUnitType.Star);
            Row2.Height = new GridLength(0.6, GridUnitType.Star);
            Row3.Height = new GridLength(0.4, GridUnitType.Star);
          
            btnComputeResult();
        }

        private void btnComputeResult()
        {
            Decimal _cost = 0,_salesTax = 0,_tax = 0;

            try{
                // Empty or unparsable text becomes 0 instead of an error; parsing uses the invariant
                // culture, as the input filter allows only '.' as the decimal separator.
                _cost = Convert.ToDecimal(tbCost.Text, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch(Exception x){
                _cost = 0;
            }

            try{
                // Bad tax text falls back to 0 percent, as the cost does, so the total then equals
                // the cost.
                _salesTax = Convert.ToDecimal(tbSalesTax.Text, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch(Exception x){
                _salesTax = 0;
            }
           
            _tax = ComputeTax(_cost, _salesTax);

            ShowResult(_cost, _tax);

        }

        private Decimal ComputeTax(Decimal cost, Decimal salesTax)
        {

            Decimal _tax = 0;
           
            try
            {
                // The sales tax is a percentage: cost 50 and sales tax 8 give 4. An overflow
                // is caught and yields 0.
                _tax =  cost  * salesTax / 100 ;
            }
            catch (Exception x)
            {
                _tax = 0;
            }
            return _tax;
        }

        private void ShowResult(Decimal cost, Decimal tax) {
            Decimal _totalCost = 0;
            try
            {
                // A decimal sum that overflows throws, and the total then shows as 0.
                _totalCost = cost + tax;
            }
            catch (Exception x)
            {
                _totalCost = 0;
            }

            // Math.Round on a decimal rounds halves to even, so a tax of 2.345 shows as $2.34. The
            // fixed en-US culture gives dollar formatting on any machine.
            tblTax.Text = (Math.Round(tax,2)).ToString("c", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            tblTotalCost.Text = (Math.Round(_totalCost,2)).ToString("c", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("http://www.vendor.example/");
        }

        

        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            // Restores the row sizes that btnCompute_Click changed.
            Row1.Height = new GridLength(0.2, GridUnitType.Star);
            Row2.Height = new GridLength(0.6, GridUnitType.Star);
            Row3.Height = new GridLength(0.2, GridUnitType.Star);
        }
    }
}
