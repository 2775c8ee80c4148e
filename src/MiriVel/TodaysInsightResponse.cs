namespace MIRIVEL
{
    /// <summary>The todays_insight.php reply (MenuPage.GetTodaysInsightAsync).</summary>
    public class TodaysInsightResponse
    {
        /// <summary>
        /// Only Active_Rental is a whole number. The amounts and the percent changes are doubles
        /// and keep their fractions.
        /// </summary>
        public int Active_Rental { get; set; }
        public double Active_Rental_Pct_Change { get; set; }
        public double Expense_This_Month { get; set; }
        public double Expense_Month_Pct_Change { get; set; }
        public double Income_This_Month { get; set; }
        public double Income_Month_Pct_Change { get; set; }
        public double Income_This_Today { get; set; }
        public double Income_Today_Pct_Change { get; set; }
    }
}
