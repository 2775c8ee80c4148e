/*
 * Plain data classes for rentals, their transactions and a rental's ledger. RentalModel and
 * TransactionModel each flatten their own properties, plus a free-form Meta dictionary, into an
 * ordered list of MetaField display items that carry a label, a value, a type hint and the source
 * key. RentalModel also works out a rental's length from its two date strings. The ledger, summary
 * and response classes only hold values and compute nothing beyond joining notes. Each read of a
 * display-list property builds a new collection from the current property values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace MIRIVEL.Rentals
{
    /// <summary>
    /// One displayable value: a human label in Name, the value as a string, a type hint from the
    /// set this file uses ("text", "datetime", "decimal", "select", "bool", "number", "textarea"),
    /// and in Field the key it came from.
    /// </summary>
    public class MetaField
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
        public string Field { get; set; }
    }

    public class RentalModel
    {
        public int Id { get; set; }
        public string Asset_name { get; set; }
        /// <summary>
        /// The dates are kept as strings and parsed with DateTime.TryParse under the current
        /// culture wherever they are used, so a string that parses on one machine can fail on
        /// another.
        /// </summary>
        public string Start_datetime { get; set; }
        public double Rental_rate { get; set; }
        public string Rental_type { get; set; }
        public string Payment_status { get; set; }
        public string Status { get; set; }
        public string Client_name { get; set; }
        public int Client_id { get; set; }
        public int Asset_id { get; set; }
        public string End_datetime { get; set; }
        public string Asset_photo_url { get; set; }
        public string Client_id_image_url { get; set; }
        public double Balance { get; set; }
        public string Client_email { get; set; }
        public string Client_phone { get; set; }
        public string Client_signature_url { get; set; }
        /// <summary>
        /// Combines three properties into one label, for example "Van (Client) (active)"; a null
        /// part just leaves its parentheses empty.
        /// </summary>
        public string AssetClientName => $"{Asset_name} ({Client_name}) ({Status})";

        /// <summary>
        /// The rental length in the unit named by Rental_type: hours or days rounded to two places,
        /// or whole 30-day months. Example with 60 hours between start and end: hourly gives 60,
        /// daily gives 2.5, monthly gives 0.
        /// </summary>
        public double Period
        {
            get
            {
                // Zero comes back if either date fails to parse or if the end is not after the
                // start, so zero-length and reversed rentals both count as 0.
                if (!DateTime.TryParse(Start_datetime, out DateTime start) || !DateTime.TryParse(End_datetime, out DateTime end) || end <= start)
                {
                    return 0;
                }

                TimeSpan diff = end - start;

                // The type must match exactly and is case-sensitive. "Hourly", null or any other
                // value falls through to 0.
                if (Rental_type == "hourly")
                {
                    return Math.Round(diff.TotalHours, 2);
                }
                else if (Rental_type == "daily")
                {
                    return Math.Round(diff.TotalDays, 2);
                }
                else if (Rental_type == "monthly")
                {
                    // Floor, not rounding, so a partial month does not count: 59 days gives 1.97
                    // and then 1.
                    return Math.Floor(diff.TotalDays / 30.0);
                }

                return 0;
            }
        }

        /// <summary>
        /// Starts out empty, but the setter accepts null, which is why the list builders check it.
        /// </summary>
        public Dictionary<string, string> Meta { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Builds a new collection on every get, so edits to the returned items never reach this
        /// model's properties. The order is fixed: contact fields, dates, period, rate, type,
        /// payment status, balance and status, then Meta entries in dictionary order, then the two
        /// image URLs last.
        /// </summary>
        public ObservableCollection<RentalMetaDisplayItem> RentalMetaList
        {
            get
            {
                var list = new List<RentalMetaDisplayItem>();

                // Fixed header fields
                list.Add(new RentalMetaDisplayItem { Key = "Client_email", Field = new MetaField { Name = "Client Email", Value = Client_email, Type = "text", Field = "Client_email" } });
                list.Add(new RentalMetaDisplayItem { Key = "Client_phone", Field = new MetaField { Name = "Client Phone", Value = Client_phone, Type = "text", Field = "Client_phone" } });

                // A date that parses is shown as month name, day, year and 12-hour time. A date
                // that does not parse is shown as its raw string, so the "datetime" hint does not
                // promise a formatted value.
                if (DateTime.TryParse(Start_datetime, out var startDt))
                {
                    list.Add(new RentalMetaDisplayItem { Key = "Start_datetime", Field = new MetaField { Name = "Start Date", Value = startDt.ToString("MMMM d, yyyy h:mm tt"), Type = "datetime", Field = "Start_datetime" } });
                }
                else
                {
                    list.Add(new RentalMetaDisplayItem { Key = "Start_datetime", Field = new MetaField { Name = "Start Date", Value = Start_datetime, Type = "datetime", Field = "Start_datetime" } });
                }

                if (DateTime.TryParse(End_datetime, out var endDt))
                {
                    list.Add(new RentalMetaDisplayItem { Key = "End_datetime", Field = new MetaField { Name = "End Date", Value = endDt.ToString("MMMM d, yyyy h:mm tt"), Type = "datetime", Field = "End_datetime" } });
                }
                else
                {
                    list.Add(new RentalMetaDisplayItem { Key = "End_datetime", Field = new MetaField { Name = "End Date", Value = End_datetime, Type = "datetime", Field = "End_datetime" } });
                }

                // Period is computed, so this value follows the current dates and type. "N2" uses
                // current-culture group separators, so 1234.5 shows as "1,234.50" in en-US.
                list.Add(new RentalMetaDisplayItem { Key = "Period", Field = new MetaField { Name = "Period", Value = Period.ToString("N2"), Type = "decimal", Field = "Period" } });
                // Convert.ToDecimal throws OverflowException for NaN, infinity or values outside
                // decimal's range, and that exception escapes this getter.
                list.Add(new RentalMetaDisplayItem { Key = "Rental_rate", Field = new MetaField { Name = "Rental Rate", Value = Convert.ToDecimal(Rental_rate).ToString("N2"), Type = "decimal", Field = "Rental_rate" } });
                list.Add(new RentalMetaDisplayItem { Key = "Rental_type", Field = new MetaField { Name = "Rental Type", Value = Rental_type, Type = "select", Field = "Rental_type" } });
                list.Add(new RentalMetaDisplayItem { Key = "Payment_status", Field = new MetaField { Name = "Payment Status", Value = Payment_status, Type = "select", Field = "Payment_status" } });
                list.Add(new RentalMetaDisplayItem { Key = "Balance", Field = new MetaField { Name = "Est Balance", Value = Convert.ToDecimal(Balance).ToString("N2"), Type = "decimal", Field = "Balance" } });
                list.Add(new RentalMetaDisplayItem { Key = "Status", Field = new MetaField { Name = "Status", Value = Status, Type = "select", Field = "Status" } });

                // Dynamic meta fields
                if (Meta != null)
                {
                    foreach (var kvp in Meta)
                    {
                        list.Add(new RentalMetaDisplayItem
                        {
                            Key = kvp.Key,
                            Field = new MetaField { Name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(kvp.Key.Replace("_", " ")), Value = kvp.Value, Type = InferType(kvp.Key, kvp.Value), Field = kvp.Key }
                        });
                    }
                }

                list.Add(new RentalMetaDisplayItem { Key = "Asset_photo_url", Field = new MetaField { Name = "Asset Photo", Value = Asset_photo_url, Type = "text", Field = "Asset_photo_url" } });
                list.Add(new RentalMetaDisplayItem { Key = "Client_id_image_url", Field = new MetaField { Name = "Client Identification", Value = Client_id_image_url, Type = "text", Field = "Client_id_image_url" } });

                return new ObservableCollection<RentalMetaDisplayItem>(list);
            }
        }

        /// <summary>
        /// The checks run in order, and the first match wins. "12.5" and even "2024" are "decimal"
        /// before any date check. A date string is "datetime". Only lowercase "true" or "false" is
        /// "bool", so "True" is "text". A null value fails every parse and becomes "text".
        /// </summary>
        string InferType(string key, string value)
        {
            if (decimal.TryParse(value, out _))
                return "decimal";

            if (DateTime.TryParse(value, out _))
                return "datetime";

            if (value == "true" || value == "false")
                return "bool";

            return "text";
        }

        /// <summary>
        /// Pairs a key with its MetaField. Key repeats Field.Field for every item built in this
        /// file.
        /// </summary>
        public class RentalMetaDisplayItem
        {
            public string Key { get; set; }
            public MetaField Field { get; set; }
        }
    }

    /// <summary>
    /// A single payment or charge on a rental, identified through Rental_id. Its display list
    /// follows the same pattern as RentalModel.
    /// </summary>
    public class TransactionModel
    {
        public int Id { get; set; }
        public int Rental_id { get; set; }
        public string Datetime { get; set; }
        public string Type { get; set; }
        public double Amount { get; set; }
        public string? Notes { get; set; }
        public string? Notify { get; set; }

        public Dictionary<string, string> Meta { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Unlike the rental list, the date is passed through as its raw string with no
        /// reformatting. The fixed Amount row uses the hint "number", while a numeric Meta entry
        /// gets "decimal", so a consumer that branches on hints must handle both.
        /// </summary>
        public ObservableCollection<TransactionMetaDisplayItem> TransactionsMetaList
        {
            get
            {
                var list = new List<TransactionMetaDisplayItem>();

                // Fixed header fields
                list.Add(new TransactionMetaDisplayItem { Key = "Datetime", Field = new MetaField { Name = "Date", Value = Datetime, Type = "datetime", Field = "Datetime" } });
                list.Add(new TransactionMetaDisplayItem { Key = "Type", Field = new MetaField { Name = "Type", Value = Type, Type = "text", Field = "Type" } });
                // Has the same OverflowException risk from Convert.ToDecimal as the rental
                // amounts.
                list.Add(new TransactionMetaDisplayItem { Key = "Amount", Field = new MetaField { Name = "Amount", Value = Convert.ToDecimal(Amount).ToString("N2"), Type = "number", Field = "Amount" } });
                list.Add(new TransactionMetaDisplayItem { Key = "Notes", Field = new MetaField { Name = "Notes", Value = Notes, Type = "textarea", Field = "Notes" } });
                list.Add(new TransactionMetaDisplayItem { Key = "Notify", Field = new MetaField { Name = "Notify", Value = Notify, Type = "text", Field = "Notify" } });

                // Dynamic meta fields
                if (Meta != null)
                {
                    foreach (var kvp in Meta)
                    {
                        list.Add(new TransactionMetaDisplayItem
                        {
                            Key = kvp.Key,
                            Field = new MetaField { Name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(kvp.Key.Replace("_", " ")), Value = kvp.Value, Type = InferType(kvp.Key, kvp.Value), Field = kvp.Key }
                        });
                    }
                }

                return new ObservableCollection<TransactionMetaDisplayItem>(list);
            }
        }

        /// <summary>
        /// Uses the same inference order as RentalModel.InferType, but as a separate copy, so a
        /// change to one does not change the other.
        /// </summary>
        string InferType(string key, string value)
        {
            if (decimal.TryParse(value, out _))
                return "decimal";

            if (DateTime.TryParse(value, out _))
                return "datetime";

            if (value == "true" || value == "false")
                return "bool";

            return "text";
        }

        public class TransactionMetaDisplayItem
        {
            public string Key { get; set; }
            public MetaField Field { get; set; }
        }
    }

    /// <summary>
    /// Groups a rental's totals with its period-by-period ledger rows. Ledger can be null if it is
    /// never assigned.
    /// </summary>
    public class RentalLedgerResponse
    {
        public int RentalId { get; set; }
        public RentalSummary Summary { get; set; }
        public List<RentalLedger> Ledger { get; set; }
    }

    /// <summary>
    /// One billing period of the ledger. Every value comes from outside this class, and nothing
    /// here checks how Billed, Paid and Balance relate.
    /// </summary>
    public class RentalLedger
    {
        public string Period { get; set; }
        public string Status { get; set; }
        public double Invoice { get; set; }
        public double Adjustment { get; set; }
        public double Penalty { get; set; }
        public double Billed { get; set; }
        public double Paid { get; set; }
        public string PaymentDate { get; set; }
        public double Balance { get; set; }
        public List<string> Notes { get; set; }

        /// <summary>
        /// Joins the notes for display, so ["late", "waived"] becomes "late | waived". A null list
        /// gives an empty string instead of an exception.
        /// </summary>
        public string NotesText => string.Join(" | ", Notes ?? new List<string>());
    }

    /// <summary>
    /// Totals across the ledger. A null Duedate means no due date was given.
    /// </summary>
    public class RentalSummary
    {
        public double TotalInvoice { get; set; }
        public double TotalAdjustments { get; set; }
        public double TotalPenalties { get; set; }
        public double TotalPaid { get; set; }
        public double TotalPeriods { get; set; }
        public double TotalPeriodsFull { get; set; }
        public double Balance { get; set; }
        public string? Duedate { get; set; }
    }
}
