/*
 * Turns a user's profile fields and permission flags into display rows: four fixed text rows come
 * from the profile properties, then one row per Meta entry. Each read of UserMetaList builds a new
 * collection, so changes made to a returned collection are not kept on the user.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace MIRIVEL.Users
{
    public class UserMetaField
    {
        public string Name { get; set; }  // e.g., "Hotels Access"
        public string Value { get; set; } // "1" or "0", or date string, or decimal
        public string Type { get; set; }  // "bool", "date", "decimal", etc.
        public string Field { get; set; } // Contains key
    }
    public class UserModel
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string Full_name { get; set; }
        public string Status { get; set; }
        public Dictionary<string, string> Meta { get; set; } = new();

        public ObservableCollection<UserMetaDisplayItem> UserMetaList
        {
            get
            {
                var metaList = new List<UserMetaDisplayItem>
                {
                    new() { Key = "Username", Field = new UserMetaField { Name = "Username", Field = "Username", Value=Username, Type="text"} },
                    new() { Key = "Email", Field = new UserMetaField { Name = "Email", Field = "Email", Value=Email, Type="text"} },
                    new() { Key = "Full_name", Field = new UserMetaField { Name = "Full_name", Field = "Full_name", Value=Full_name, Type="text"} },
                    new() { Key = "Status", Field = new UserMetaField { Name = "Status", Field = "Status", Value=Status, Type="text"} }
                };

                // Meta starts as an empty dictionary but may be set to null, in which case only
                // the four profile rows are returned.
                if (Meta != null)
                {
                    foreach (var kvp in Meta)
                    {
                        // A key such as "hotel_booking" becomes the label "Hotel Booking Access".
                        // Only the exact value "1" displays as "Yes"; "0", "true" or any other
                        // value displays as "No". The type is inferred from the raw value, so "1"
                        // is typed "decimal".
                        metaList.Add(new UserMetaDisplayItem
                        {
                            Key = kvp.Key,
                            Field = new UserMetaField
                            {
                                Name = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(kvp.Key.Replace("_", " ")) + " Access",
                                Field = kvp.Key,
                                Value = kvp.Value == "1" ? "Yes" : "No",
                                Type = InferType(kvp.Key, kvp.Value)
                            }
                        });
                    }
                }

                return new ObservableCollection<UserMetaDisplayItem>(metaList);
            }
        }
        /// <summary>
        /// Define type {like string , bool , decimals and datetime } to  UI accordingly
        /// </summary>
        private string InferType(string key, string value)
        {
            // The order of the checks decides the result: "1" and "0" parse as decimals, so they
            // never reach the bool check. Both parses use the current culture, so the same text
            // can be typed differently on other machines.
            if (decimal.TryParse(value, out _))
                return "decimal";
            if (DateTime.TryParse(value, out _))
                return "datetime";
            if (value == "true" || value == "false")
                return "bool";
            return "text";
        }

        public class UserMetaDisplayItem
        {
            public string Key { get; set; }
            public UserMetaField Field { get; set; }
        }
    }
}
