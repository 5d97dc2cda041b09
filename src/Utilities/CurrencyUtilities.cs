/*
 * Keeps an in-memory table of currencies, with one row for each pairing of a currency and a
 * country or territory, and answers one question from it: which three-letter code belongs to a
 * given numeric currency code. The table lives in a static list. The first constructor call fills
 * it, and every later instance reuses it, so Default and any directly created instance read the
 * same rows. FindCurrencyCode walks that list in the order the rows were added and takes the first
 * row whose DigitalCode matches. When nothing matches, it returns the number's own text instead.
 * The lookup is an instance method, so a constructor has always run, and filled the list, before
 * it can be called.
 */
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using System.Security;

namespace Components.Utilities
{
    /// <summary>
    /// source http://en.wikipedia.org/wiki/List_of_circulating_currencies
    /// </summary>
    public class CurrencyUtilities
    {
        /// <summary>
        /// Backing field for Default. It stays null until Default is first read, so creating the
        /// shared instance, and with it the currency table, is put off until something asks for it.
        /// </summary>
        private static CurrencyUtilities _default;
        /// <summary>
        /// Gives callers one reusable instance, so they need not construct their own. The
        /// constructor is also public, so other code may still call new. Such instances differ from
        /// Default only in object identity, because the currency rows are held in the static list
        /// and every instance reads the same one.
        /// </summary>
        public static CurrencyUtilities Default
        {
            // Lazy creation: the first read pays for building the table through the constructor.
            // Each later read returns the cached object without touching the list at all.
            get
            {
                // Once _default has been assigned, nothing in this class sets it back to null. The
                // construction branch therefore runs on the first read that finds the field empty,
                // and later reads skip it.
                if (_default == null)
                {
                    // Constructing here also fills the static currencies list if no earlier
                    // instance has done so. If other code already called new, the constructor
                    // finds the list populated, skips every Add call, and this instance simply
                    // shares the existing rows.
                    _default = new CurrencyUtilities();
                }
                // Returns the cached instance. Callers that hold onto it and callers that read
                // Default again see the same object and the same table.
                return _default;
            }
        }

        /// <summary>
        /// Static, so one list serves every instance of the class. Rows are appended in the
        /// constructor and never removed or reordered by the code here. The search order in
        /// FindCurrencyCode is therefore exactly the order of the Add calls below. One numeric code
        /// can occupy many rows, for example 978 in one row per euro country. One country can also
        /// appear under several currencies, so the list is keyed neither by code nor by country.
        /// </summary>
        private static List<Currency> currencies;

        /// <summary>
        /// Maps a numeric currency code to its three-letter code. The parameter is a plain int, so
        /// there is no null case. Zero, negative numbers and numbers absent from the table just
        /// fail to match and take the fallback path. Examples: 978 returns "EUR", 840 returns
        /// "USD", and 999, which no row uses, returns "999".
        /// </summary>
        public string FindCurrencyCode(int digitalCurrencyCode)
        {
            // Where is deferred and FirstOrDefault stops at the first row whose DigitalCode equals
            // the argument, so the cost depends on where that row sits. 784 matches row 0 after
            // one comparison. 978 reaches the first euro row at index 47 after 48 comparisons. 840
            // needs 184 comparisons to reach index 183. Both 932, the last row at index 234, and
            // any miss check all 235 rows. FirstOrDefault yields null when no row matches.
            var result = currencies
                .Where(x => x.DigitalCode == digitalCurrencyCode)
                .FirstOrDefault();

            // Null means no row carries this number. Every group of rows that shares a number
            // below also shares one CurrencyCode, so a hit returns the same answer whichever
            // duplicate is found first. That holds only while the pairing stays consistent: a new
            // row placed ahead of an existing group with the same number but a different
            // CurrencyCode would change the answer for that number.
            if (result == null)
            {
                // The fallback returns the number in decimal digits rather than null or an
                // exception, so callers get a string for every input. Leading zeros are not
                // restored, because an int has none: 5 comes back as "5", not "005", and 0 gives
                // "0". Every CurrencyCode in the table is three letters, so a result made of
                // digits marks a miss.
                return digitalCurrencyCode.ToString();
            }
            // On a hit, only the three-letter code leaves this method. The matched row's name,
            // country and symbol are not returned by it.
            return result.CurrencyCode;
        }

        /// <summary>
        /// Builds the shared currency table the first time any instance is constructed. The guard
        /// depends on the static list rather than on instance state. The rows are therefore added
        /// once, and each later constructor call costs only a null test. Every row is a new
        /// Currency object whose five properties are set through an object initializer:
        /// DigitalCode, CurrencyCode, CurrencyName, CountryName and Symbol.
        /// </summary>
        public CurrencyUtilities()
        {
            // Without this test, each new instance would replace the list that earlier instances
            // and Default are reading, and would repeat every Add call. With it, the rows are
            // added once for the lifetime of the type.
            if (currencies == null)
            {
                // The empty list is assigned to the static field before the first row is added.
                // From then on, the null test at the top of the constructor sees a non-null field,
                // and any later constructor call skips the whole block of Add calls.
                currencies = new List<Currency>();
                // Row index 0. FindCurrencyCode(784) stops here after a single comparison and
                // returns "AED". Each row is its own Currency object. Rows that describe the same
                // currency in different countries repeat the same values in separate objects
                // rather than sharing one.
                currencies.Add(new Currency
                {
                    DigitalCode = 784,
                    CurrencyCode = "AED",
                    CurrencyName = "UAE Dirham",
                    CountryName = "UAE",
                    Symbol = "د.إ"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 971,
                    CurrencyCode = "AFN",
                    CurrencyName = "Afghani",
                    CountryName = "Afghanistan",
                    Symbol = "Af"
                });
                // Leading zeros in a C# integer literal do not make it octal. 008 is stored as the
                // decimal value 8, so FindCurrencyCode(8) returns "ALL". Literals such as 051, 032
                // and 036 below likewise mean 51, 32 and 36; the zeros have no effect on the
                // stored number.
                currencies.Add(new Currency
                {
                    DigitalCode = 008,
                    CurrencyCode = "ALL",
                    CurrencyName = "Lek",
                    CountryName = "Albania",
                    Symbol = "L"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 051,
                    CurrencyCode = "AMD",
                    CurrencyName = "Armenian Dram",
                    CountryName = "Armenia",
                    Symbol = "Դ"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 973,
                    CurrencyCode = "AOA",
                    CurrencyName = "Kwanza",
                    CountryName = "Angola",
                    Symbol = "Kz"
                });
                // Symbols are not unique. The "$" here is shared with the AUD, CAD, USD and many
                // other rows, so a symbol cannot be mapped back to one currency. Only DigitalCode
                // and CurrencyCode identify a row's currency, and they are the only two fields
                // FindCurrencyCode reads.
                currencies.Add(new Currency
                {
                    DigitalCode = 032,
                    CurrencyCode = "ARS",
                    CurrencyName = "Argentine Peso",
                    CountryName = "Argentina",
                    Symbol = "$"
                });
                // First of five rows with DigitalCode 36 and CurrencyCode "AUD", one per country.
                // FindCurrencyCode(36) matches this row at index 6 after seven comparisons and
                // never reaches the other four. Those four differ only in CountryName, which the
                // lookup does not read.
                currencies.Add(new Currency
                {
                    DigitalCode = 036,
                    CurrencyCode = "AUD",
                    CurrencyName = "Australian Dollar",
                    CountryName = "Australia",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 036,
                    CurrencyCode = "AUD",
                    CurrencyName = "Australian Dollar",
                    CountryName = "Kiribati",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 036,
                    CurrencyCode = "AUD",
                    CurrencyName = "Australian Dollar",
                    CountryName = "Coconut Islands",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 036,
                    CurrencyCode = "AUD",
                    CurrencyName = "Australian Dollar",
                    CountryName = "Nauru",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 036,
                    CurrencyCode = "AUD",
                    CurrencyName = "Australian Dollar",
                    CountryName = "Tuvalu",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 533,
                    CurrencyCode = "AWG",
                    CurrencyName = "Aruban Guilder/Florin",
                    CountryName = "Aruba",
                    Symbol = "ƒ"
                });
                // Several Symbol and CurrencyName values in this table use non-Latin scripts or
                // accented letters. The source file must be saved in an encoding that keeps those
                // characters, or the stored strings change even though the code compiles.
                currencies.Add(new Currency
                {
                    DigitalCode = 944,
                    CurrencyCode = "AZN",
                    CurrencyName = "Azerbaijanian Manat",
                    CountryName = "Azerbaijan",
                    Symbol = "ман"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 977,
                    CurrencyCode = "BAM",
                    CurrencyName = "Konvertibilna Marka",
                    CountryName = "Bosnia and Herzegovina",
                    Symbol = "КМ"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 052,
                    CurrencyCode = "BBD",
                    CurrencyName = "Barbados Dollar",
                    CountryName = "Barbados",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 050,
                    CurrencyCode = "BDT",
                    CurrencyName = "Taka",
                    CountryName = "Bangladesh",
                    Symbol = "৳"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 975,
                    CurrencyCode = "BGN",
                    CurrencyName = "Bulgarian Lev",
                    CountryName = "Bulgaria",
                    Symbol = "лв"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 048,
                    CurrencyCode = "BHD",
                    CurrencyName = "Bahraini Dinar",
                    CountryName = "Bahrain",
                    Symbol = "ب.د"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 108,
                    CurrencyCode = "BIF",
                    CurrencyName = "Burundi Franc",
                    CountryName = "Burundi",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 060,
                    CurrencyCode = "BMD",
                    CurrencyName = "Bermudian Dollar",
                    CountryName = "Bermuda",
                    Symbol = "$"
                });
                // Two rows carry 96 with "BND", the second naming Singapore. Brunei and Singapore
                // both appear again under 702 with "SGD" further down. FindCurrencyCode(96) still
                // returns "BND" from index 20, and FindCurrencyCode(702) returns "SGD", because
                // the search goes by number and ignores CountryName.
                currencies.Add(new Currency
                {
                    DigitalCode = 096,
                    CurrencyCode = "BND",
                    CurrencyName = "Brunei Dollar",
                    CountryName = "Brunei",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 096,
                    CurrencyCode = "BND",
                    CurrencyName = "Brunei Dollar",
                    CountryName = "Singapore",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 068,
                    CurrencyCode = "BOB",
                    CurrencyName = "Boliviano",
                    CountryName = "Bolivia",
                    Symbol = "Bs."
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 986,
                    CurrencyCode = "BRL",
                    CurrencyName = "Brazilian Real",
                    CountryName = "Brazil",
                    Symbol = "R$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 044,
                    CurrencyCode = "BSD",
                    CurrencyName = "Bahamian Dollar",
                    CountryName = "Bahamas",
                    Symbol = "$"
                });
                // Symbol here is an empty string rather than null, as it also is on the ETB, KGS,
                // MGA and UZS rows. Code that reads Symbol from these rows cannot assume any text
                // is present. Bhutan also has a row under 356 with "INR" at index 95, so one
                // country name can map to more than one row.
                currencies.Add(new Currency
                {
                    DigitalCode = 064,
                    CurrencyCode = "BTN",
                    CurrencyName = "Ngultrum",
                    CountryName = "Bhutan",
                    Symbol = ""
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 072,
                    CurrencyCode = "BWP",
                    CurrencyName = "Pula",
                    CountryName = "Botswana",
                    Symbol = "P"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 933,
                    CurrencyCode = "BYN",
                    CurrencyName = "Belarusian Ruble",
                    CountryName = "Belarus",
                    Symbol = "Br"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 084,
                    CurrencyCode = "BZD",
                    CurrencyName = "Belize Dollar",
                    CountryName = "Belize",
                    Symbol = "$"
                });
                // Index 29. FindCurrencyCode(124) returns "CAD" after thirty comparisons. The rows
                // ahead of it with other numbers each cost one comparison, whatever their
                // currency.
                currencies.Add(new Currency
                {
                    DigitalCode = 124,
                    CurrencyCode = "CAD",
                    CurrencyName = "Canadian Dollar",
                    CountryName = "Canada",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 976,
                    CurrencyCode = "CDF",
                    CurrencyName = "Congolese Franc",
                    CountryName = "Congo (Kinshasa)",
                    Symbol = "₣"
                });
                // Two rows share 756 and "CHF", at indexes 31 and 32. FindCurrencyCode(756)
                // returns from the first after 32 comparisons. The Switzerland row is never
                // reached by a lookup, but keeping the pairing identical keeps the result
                // independent of which row comes first.
                currencies.Add(new Currency
                {
                    DigitalCode = 756,
                    CurrencyCode = "CHF",
                    CurrencyName = "Swiss Franc",
                    CountryName = "Lichtenstein",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 756,
                    CurrencyCode = "CHF",
                    CurrencyName = "Swiss Franc",
                    CountryName = "Switzerland",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 152,
                    CurrencyCode = "CLP",
                    CurrencyName = "Chilean Peso",
                    CountryName = "Chile",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 156,
                    CurrencyCode = "CNY",
                    CurrencyName = "Yuan",
                    CountryName = "China",
                    Symbol = "¥"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 170,
                    CurrencyCode = "COP",
                    CurrencyName = "Colombian Peso",
                    CountryName = "Colombia",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 188,
                    CurrencyCode = "CRC",
                    CurrencyName = "Costa Rican Colon",
                    CountryName = "Costa Rica",
                    Symbol = "₡"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 192,
                    CurrencyCode = "CUP",
                    CurrencyName = "Cuban Peso",
                    CountryName = "Cuba",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 132,
                    CurrencyCode = "CVE",
                    CurrencyName = "Cape Verde Escudo",
                    CountryName = "Cape Verde",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 203,
                    CurrencyCode = "CZK",
                    CurrencyName = "Czech Koruna",
                    CountryName = "Czech Republic",
                    Symbol = "Kč"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 262,
                    CurrencyCode = "DJF",
                    CurrencyName = "Djibouti Franc",
                    CountryName = "Djibouti",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 208,
                    CurrencyCode = "DKK",
                    CurrencyName = "Danish Krone",
                    CountryName = "Denmark",
                    Symbol = "kr"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 214,
                    CurrencyCode = "DOP",
                    CurrencyName = "Dominican Peso",
                    CountryName = "Dominican Republic",
                    Symbol = "$"
                });
                // 012 is stored as 12, so FindCurrencyCode(12) returns "DZD". A caller holding the
                // text "012" has to parse it to an int before calling. If 12 were ever missing,
                // the fallback would give "12", not the padded form.
                currencies.Add(new Currency
                {
                    DigitalCode = 012,
                    CurrencyCode = "DZD",
                    CurrencyName = "Algerian Dinar",
                    CountryName = "Algeria",
                    Symbol = "د.ج"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 818,
                    CurrencyCode = "EGP",
                    CurrencyName = "Egyptian Pound",
                    CountryName = "Egypt",
                    Symbol = "£"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 232,
                    CurrencyCode = "ERN",
                    CurrencyName = "Nakfa",
                    CountryName = "Eritrea",
                    Symbol = "Nfk"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 230,
                    CurrencyCode = "ETB",
                    CurrencyName = "Ethiopian Birr",
                    CountryName = "Ethiopia",
                    Symbol = ""
                });
                // First of 26 euro rows, one per country, at indexes 47 through 72.
                // FindCurrencyCode(978) returns "EUR" here after 48 comparisons. The other 25 rows
                // are passed over only by lookups for numbers further down the list. A new euro
                // country can go anywhere in the list without changing the result, as long as it
                // pairs 978 with "EUR".
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Akrotiri and Dhekelia",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Andorra",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Austria",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Belgium",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Cyprus",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Estonia",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Finland",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "France",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Germany",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Greece",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Ireland",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Italy",
                    Symbol = "€"
                });
                // Kosovo also has a row under 941 with "RSD" at index 150. Both stay in the list,
                // and which one is involved depends only on the number a caller passes in, since
                // FindCurrencyCode never filters by country.
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Kosovo",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Latvia",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Lithuania",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Luxembourg",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Malta",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Monaco",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Montenegro",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Netherlands",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Portugal",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "San-Marino",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Slovakia",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Slovenia",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Spain",
                    Symbol = "€"
                });
                // Last euro row, at index 72. The list continues with FJD at index 73. A lookup
                // for 242 therefore passes all 26 euro rows first and matches after 74
                // comparisons.
                currencies.Add(new Currency
                {
                    DigitalCode = 978,
                    CurrencyCode = "EUR",
                    CurrencyName = "Euro",
                    CountryName = "Vatican",
                    Symbol = "€"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 242,
                    CurrencyCode = "FJD",
                    CurrencyName = "Fiji Dollar",
                    CountryName = "Fiji",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 238,
                    CurrencyCode = "FKP",
                    CurrencyName = "Falkland Islands Pound",
                    CountryName = "Falkland Islands",
                    Symbol = "£"
                });
                // Four rows share 826 and "GBP", at indexes 75 to 78. The first answers
                // FindCurrencyCode(826) after 76 comparisons. British Indian Ocean Territory
                // appears both here and under 840 with "USD", one of several places where a
                // country lists two currencies.
                currencies.Add(new Currency
                {
                    DigitalCode = 826,
                    CurrencyCode = "GBP",
                    CurrencyName = "Pound Sterling",
                    CountryName = "Alderney",
                    Symbol = "£"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 826,
                    CurrencyCode = "GBP",
                    CurrencyName = "Pound Sterling",
                    CountryName = "British Indian Ocean Territory",
                    Symbol = "£"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 826,
                    CurrencyCode = "GBP",
                    CurrencyName = "Pound Sterling",
                    CountryName = "Great Britain",
                    Symbol = "£"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 826,
                    CurrencyCode = "GBP",
                    CurrencyName = "Pound Sterling",
                    CountryName = "Isle of Maine",
                    Symbol = "£"
                });
                // Two rows share 981 and "GEL", at indexes 79 and 80. South Ossetia appears both
                // here and under 643 with "RUB". FindCurrencyCode(981) returns "GEL" from index
                // 79.
                currencies.Add(new Currency
                {
                    DigitalCode = 981,
                    CurrencyCode = "GEL",
                    CurrencyName = "Lari",
                    CountryName = "Georgia",
                    Symbol = "ლ"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 981,
                    CurrencyCode = "GEL",
                    CurrencyName = "Lari",
                    CountryName = "South Ossetia",
                    Symbol = "ლ"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 936,
                    CurrencyCode = "GHS",
                    CurrencyName = "Cedi",
                    CountryName = "Ghana",
                    Symbol = "₵"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 292,
                    CurrencyCode = "GIP",
                    CurrencyName = "Gibraltar Pound",
                    CountryName = "Gibraltar",
                    Symbol = "£"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 270,
                    CurrencyCode = "GMD",
                    CurrencyName = "Dalasi",
                    CountryName = "Gambia",
                    Symbol = "D"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 324,
                    CurrencyCode = "GNF",
                    CurrencyName = "Guinea Franc",
                    CountryName = "Guinea",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 320,
                    CurrencyCode = "GTQ",
                    CurrencyName = "Quetzal",
                    CountryName = "Guatemala",
                    Symbol = "Q"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 328,
                    CurrencyCode = "GYD",
                    CurrencyName = "Guyana Dollar",
                    CountryName = "Guyana",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 344,
                    CurrencyCode = "HKD",
                    CurrencyName = "Hong Kong Dollar",
                    CountryName = "Hong Kong",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 340,
                    CurrencyCode = "HNL",
                    CurrencyName = "Lempira",
                    CountryName = "Honduras",
                    Symbol = "L"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 191,
                    CurrencyCode = "HRK",
                    CurrencyName = "Croatian Kuna",
                    CountryName = "Croatia",
                    Symbol = "Kn"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 332,
                    CurrencyCode = "HTG",
                    CurrencyName = "Gourde",
                    CountryName = "Haiti",
                    Symbol = "G"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 348,
                    CurrencyCode = "HUF",
                    CurrencyName = "Forint",
                    CountryName = "Hungary",
                    Symbol = "Ft"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 360,
                    CurrencyCode = "IDR",
                    CurrencyName = "Rupiah",
                    CountryName = "Indonesia",
                    Symbol = "Rp"
                });
                // Two rows share 376 and "ILS", at indexes 93 and 94. FindCurrencyCode(376)
                // returns after 94 comparisons, and the Palestine row that follows does not change
                // the result.
                currencies.Add(new Currency
                {
                    DigitalCode = 376,
                    CurrencyCode = "ILS",
                    CurrencyName = "New Israeli Shekel",
                    CountryName = "Israel",
                    Symbol = "₪"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 376,
                    CurrencyCode = "ILS",
                    CurrencyName = "New Israeli Shekel",
                    CountryName = "Palestine",
                    Symbol = "₪"
                });
                // Index 95 is the first of two rows for 356 with "INR", and it names Bhutan. The
                // earlier BTN row for Bhutan uses 64, so FindCurrencyCode(64) returns "BTN" and
                // FindCurrencyCode(356) returns "INR", each from its own number.
                currencies.Add(new Currency
                {
                    DigitalCode = 356,
                    CurrencyCode = "INR",
                    CurrencyName = "Indian Rupee",
                    CountryName = "Bhutan",
                    Symbol = "₹"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 356,
                    CurrencyCode = "INR",
                    CurrencyName = "Indian Rupee",
                    CountryName = "India",
                    Symbol = "₹"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 368,
                    CurrencyCode = "IQD",
                    CurrencyName = "Iraqi Dinar",
                    CountryName = "Iraq",
                    Symbol = "ع.د"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 364,
                    CurrencyCode = "IRR",
                    CurrencyName = "Iranian Rial",
                    CountryName = "Iran",
                    Symbol = "﷼"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 352,
                    CurrencyCode = "ISK",
                    CurrencyName = "Iceland Krona",
                    CountryName = "Iceland",
                    Symbol = "Kr"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 388,
                    CurrencyCode = "JMD",
                    CurrencyName = "Jamaican Dollar",
                    CountryName = "Jamaica",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 400,
                    CurrencyCode = "JOD",
                    CurrencyName = "Jordanian Dinar",
                    CountryName = "Jordan",
                    Symbol = "د.ا"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 392,
                    CurrencyCode = "JPY",
                    CurrencyName = "Yen",
                    CountryName = "Japan",
                    Symbol = "¥"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 404,
                    CurrencyCode = "KES",
                    CurrencyName = "Kenyan Shilling",
                    CountryName = "Kenya",
                    Symbol = "Sh"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 417,
                    CurrencyCode = "KGS",
                    CurrencyName = "Som",
                    CountryName = "Kyrgyzstan",
                    Symbol = ""
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 116,
                    CurrencyCode = "KHR",
                    CurrencyName = "Riel",
                    CountryName = "Cambodia",
                    Symbol = "៛"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 408,
                    CurrencyCode = "KPW",
                    CurrencyName = "North Korean Won",
                    CountryName = "North Korea",
                    Symbol = "₩"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 410,
                    CurrencyCode = "KRW",
                    CurrencyName = "South Korean Won",
                    CountryName = "South Korea",
                    Symbol = "₩"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 414,
                    CurrencyCode = "KWD",
                    CurrencyName = "Kuwaiti Dinar",
                    CountryName = "Kuwait",
                    Symbol = "د.ك"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 136,
                    CurrencyCode = "KYD",
                    CurrencyName = "Cayman Islands Dollar",
                    CountryName = "Cayman Islands",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 398,
                    CurrencyCode = "KZT",
                    CurrencyName = "Tenge",
                    CountryName = "Kazakhstan",
                    Symbol = "〒"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 418,
                    CurrencyCode = "LAK",
                    CurrencyName = "Kip",
                    CountryName = "Laos",
                    Symbol = "₭"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 422,
                    CurrencyCode = "LBP",
                    CurrencyName = "Lebanese Pound",
                    CountryName = "Lebanon",
                    Symbol = "ل.ل"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 144,
                    CurrencyCode = "LKR",
                    CurrencyName = "Sri Lanka Rupee",
                    CountryName = "Sri Lanka",
                    Symbol = "Rs"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 430,
                    CurrencyCode = "LRD",
                    CurrencyName = "Liberian Dollar",
                    CountryName = "Liberia",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 426,
                    CurrencyCode = "LSL",
                    CurrencyName = "Loti",
                    CountryName = "Lesotho",
                    Symbol = "L"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 434,
                    CurrencyCode = "LYD",
                    CurrencyName = "Libyan Dinar",
                    CountryName = "Libya",
                    Symbol = "ل.د"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 504,
                    CurrencyCode = "MAD",
                    CurrencyName = "Moroccan Dirham",
                    CountryName = "Morocco",
                    Symbol = "د.م."
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 498,
                    CurrencyCode = "MDL",
                    CurrencyName = "Moldovan Leu",
                    CountryName = "Moldova",
                    Symbol = "L"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 969,
                    CurrencyCode = "MGA",
                    CurrencyName = "Malagasy Ariary",
                    CountryName = "Madagascar",
                    Symbol = ""
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 807,
                    CurrencyCode = "MKD",
                    CurrencyName = "Denar",
                    CountryName = "Macedonia",
                    Symbol = "ден"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 104,
                    CurrencyCode = "MMK",
                    CurrencyName = "Kyat",
                    CountryName = "Myanmar (Burma)",
                    Symbol = "K"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 496,
                    CurrencyCode = "MNT",
                    CurrencyName = "Tugrik",
                    CountryName = "Mongolia",
                    Symbol = "₮"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 446,
                    CurrencyCode = "MOP",
                    CurrencyName = "Pataca",
                    CountryName = "Macao",
                    Symbol = "P"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 929,
                    CurrencyCode = "MRU",
                    CurrencyName = "Ouguiya",
                    CountryName = "Mauritania",
                    Symbol = "UM"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 480,
                    CurrencyCode = "MUR",
                    CurrencyName = "Mauritius Rupee",
                    CountryName = "Mauritius",
                    Symbol = "₨"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 462,
                    CurrencyCode = "MVR",
                    CurrencyName = "Rufiyaa",
                    CountryName = "Maldives",
                    Symbol = "ރ."
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 454,
                    CurrencyCode = "MWK",
                    CurrencyName = "Kwacha",
                    CountryName = "Malawi",
                    Symbol = "MK"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 484,
                    CurrencyCode = "MXN",
                    CurrencyName = "Mexican Peso",
                    CountryName = "Mexico",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 458,
                    CurrencyCode = "MYR",
                    CurrencyName = "Malaysian Ringgit",
                    CountryName = "Malaysia",
                    Symbol = "RM"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 943,
                    CurrencyCode = "MZN",
                    CurrencyName = "Metical",
                    CountryName = "Mozambique",
                    Symbol = "MTn"
                });
                // Namibia appears here under 516 with "NAD" and again under 710 with "ZAR" at
                // index 231. Lesotho likewise has both 426 with "LSL" and 710 with "ZAR". The
                // number chosen by the caller decides which code comes back.
                currencies.Add(new Currency
                {
                    DigitalCode = 516,
                    CurrencyCode = "NAD",
                    CurrencyName = "Namibia Dollar",
                    CountryName = "Namibia",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 566,
                    CurrencyCode = "NGN",
                    CurrencyName = "Naira",
                    CountryName = "Nigeria",
                    Symbol = "₦"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 558,
                    CurrencyCode = "NIO",
                    CurrencyName = "Cordoba Oro",
                    CountryName = "Nicaragua",
                    Symbol = "C$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 578,
                    CurrencyCode = "NOK",
                    CurrencyName = "Norwegian Krone",
                    CountryName = "Norway",
                    Symbol = "kr"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 524,
                    CurrencyCode = "NPR",
                    CurrencyName = "Nepalese Rupee",
                    CountryName = "Nepal",
                    Symbol = "₨"
                });
                // Four rows share 554 and "NZD", at indexes 136 to 139. FindCurrencyCode(554)
                // returns from index 136 after 137 comparisons. The rows for New Zealand and the
                // other territories after it differ only in CountryName.
                currencies.Add(new Currency
                {
                    DigitalCode = 554,
                    CurrencyCode = "NZD",
                    CurrencyName = "New Zealand Dollar",
                    CountryName = "Cook Islands",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 554,
                    CurrencyCode = "NZD",
                    CurrencyName = "New Zealand Dollar",
                    CountryName = "New Zealand",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 554,
                    CurrencyCode = "NZD",
                    CurrencyName = "New Zealand Dollar",
                    CountryName = "Niue",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 554,
                    CurrencyCode = "NZD",
                    CurrencyName = "New Zealand Dollar",
                    CountryName = "Pitcairn Island",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 512,
                    CurrencyCode = "OMR",
                    CurrencyName = "Rial Omani",
                    CountryName = "Oman",
                    Symbol = "ر.ع."
                });
                // Index 141: FindCurrencyCode(590) returns "PAB". Panama also has a USD row at
                // index 193. Passing 840 returns "USD" from the first USD row at 183, not from
                // Panama's own row.
                currencies.Add(new Currency
                {
                    DigitalCode = 590,
                    CurrencyCode = "PAB",
                    CurrencyName = "Balboa",
                    CountryName = "Panama",
                    Symbol = "B/."
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 604,
                    CurrencyCode = "PEN",
                    CurrencyName = "Nuevo Sol",
                    CountryName = "Peru",
                    Symbol = "S/."
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 598,
                    CurrencyCode = "PGK",
                    CurrencyName = "Kina",
                    CountryName = "Papua New Guinea",
                    Symbol = "K"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 608,
                    CurrencyCode = "PHP",
                    CurrencyName = "Philippine Peso",
                    CountryName = "Philippines",
                    Symbol = "₱"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 586,
                    CurrencyCode = "PKR",
                    CurrencyName = "Pakistan Rupee",
                    CountryName = "Pakistan",
                    Symbol = "₨"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 985,
                    CurrencyCode = "PLN",
                    CurrencyName = "PZloty",
                    CountryName = "Poland",
                    Symbol = "zł"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 600,
                    CurrencyCode = "PYG",
                    CurrencyName = "Guarani",
                    CountryName = "Paraguay",
                    Symbol = "₲"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 634,
                    CurrencyCode = "QAR",
                    CurrencyName = "Qatari Rial",
                    CountryName = "Qatar",
                    Symbol = "ر.ق"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 946,
                    CurrencyCode = "RON",
                    CurrencyName = "Leu",
                    CountryName = "Romania",
                    Symbol = "L"
                });
                // Two rows share 941 and "RSD", at indexes 150 and 151. The Kosovo row comes
                // first, so it is the row matched by FindCurrencyCode(941). The returned "RSD"
                // would be the same if the Serbia row came first.
                currencies.Add(new Currency
                {
                    DigitalCode = 941,
                    CurrencyCode = "RSD",
                    CurrencyName = "Serbian Dinar",
                    CountryName = "Kosovo",
                    Symbol = "din"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 941,
                    CurrencyCode = "RSD",
                    CurrencyName = "Serbian Dinar",
                    CountryName = "Serbia",
                    Symbol = "din"
                });
                // Two rows share 643 and "RUB", at indexes 152 and 153. FindCurrencyCode(643)
                // returns after 153 comparisons. The South Ossetia row repeats the same code and
                // symbol.
                currencies.Add(new Currency
                {
                    DigitalCode = 643,
                    CurrencyCode = "RUB",
                    CurrencyName = "Russian Ruble",
                    CountryName = "Russia",
                    Symbol = "р."
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 643,
                    CurrencyCode = "RUB",
                    CurrencyName = "Russian Ruble",
                    CountryName = "South Ossetia",
                    Symbol = "р."
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 646,
                    CurrencyCode = "RWF",
                    CurrencyName = "Rwanda Franc",
                    CountryName = "Rwanda",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 682,
                    CurrencyCode = "SAR",
                    CurrencyName = "Saudi Riyal",
                    CountryName = "Saudi Arabia",
                    Symbol = "ر.س"
                });
                // 090 is stored as 90, so FindCurrencyCode(90) returns "SBD" from index 156. A
                // miss for a two-digit number would come back as two digits, for example "90",
                // never "090".
                currencies.Add(new Currency
                {
                    DigitalCode = 090,
                    CurrencyCode = "SBD",
                    CurrencyName = "Solomon Islands Dollar",
                    CountryName = "Solomon Islands",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 690,
                    CurrencyCode = "SCR",
                    CurrencyName = "Seychelles Rupee",
                    CountryName = "Seychelles",
                    Symbol = "₨"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 938,
                    CurrencyCode = "SDG",
                    CurrencyName = "Sudanese Pound",
                    CountryName = "Sudan",
                    Symbol = "£"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 752,
                    CurrencyCode = "SEK",
                    CurrencyName = "Swedish Krona",
                    CountryName = "Sweden",
                    Symbol = "kr"
                });
                // Two rows share 702 and "SGD", at indexes 160 and 161. They are separate from the
                // 96 and "BND" rows near the top even though both groups name Brunei and
                // Singapore. Moving either group would not change what either number returns.
                currencies.Add(new Currency
                {
                    DigitalCode = 702,
                    CurrencyCode = "SGD",
                    CurrencyName = "Singapore Dollar",
                    CountryName = "Brunei",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 702,
                    CurrencyCode = "SGD",
                    CurrencyName = "Singapore Dollar",
                    CountryName = "Singapore",
                    Symbol = "$"
                });
                // Three rows share 654 and "SHP", at indexes 162 to 164. FindCurrencyCode(654)
                // returns from the first after 163 comparisons.
                currencies.Add(new Currency
                {
                    DigitalCode = 654,
                    CurrencyCode = "SHP",
                    CurrencyName = "Saint Helena Pound",
                    CountryName = "Ascension Island",
                    Symbol = "£"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 654,
                    CurrencyCode = "SHP",
                    CurrencyName = "Saint Helena Pound",
                    CountryName = "Saint Helena",
                    Symbol = "£"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 654,
                    CurrencyCode = "SHP",
                    CurrencyName = "Saint Helena Pound",
                    CountryName = "Tristan da Cunha",
                    Symbol = "£"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 694,
                    CurrencyCode = "SLL",
                    CurrencyName = "Leone",
                    CountryName = "Sierra Leone",
                    Symbol = "Le"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 706,
                    CurrencyCode = "SOS",
                    CurrencyName = "Somali Shilling",
                    CountryName = "Somalia",
                    Symbol = "Sh"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 968,
                    CurrencyCode = "SRD",
                    CurrencyName = "Suriname Dollar",
                    CountryName = "Suriname",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 930,
                    CurrencyCode = "STN",
                    CurrencyName = "Dobra",
                    CountryName = "Sao Tome and Principe",
                    Symbol = "Db"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 760,
                    CurrencyCode = "SYP",
                    CurrencyName = "Syrian Pound",
                    CountryName = "Syria",
                    Symbol = "ل.س"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 748,
                    CurrencyCode = "SZL",
                    CurrencyName = "Lilangeni",
                    CountryName = "Swaziland",
                    Symbol = "L"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 764,
                    CurrencyCode = "THB",
                    CurrencyName = "Baht",
                    CountryName = "Thailand",
                    Symbol = "฿"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 972,
                    CurrencyCode = "TJS",
                    CurrencyName = "Somoni",
                    CountryName = "Tajikistan",
                    Symbol = "ЅМ"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 934,
                    CurrencyCode = "TMT",
                    CurrencyName = "Manat",
                    CountryName = "Turkmenistan",
                    Symbol = "m"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 788,
                    CurrencyCode = "TND",
                    CurrencyName = "Tunisian Dinar",
                    CountryName = "Tunisia",
                    Symbol = "د.ت"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 776,
                    CurrencyCode = "TOP",
                    CurrencyName = "Pa’anga",
                    CountryName = "Tonga",
                    Symbol = "T$"
                });
                // Two rows share 949 and "TRY", at indexes 176 and 177. FindCurrencyCode(949)
                // returns from index 176.
                currencies.Add(new Currency
                {
                    DigitalCode = 949,
                    CurrencyCode = "TRY",
                    CurrencyName = "Turkish Lira",
                    CountryName = "North Cyprus",
                    Symbol = "₤"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 949,
                    CurrencyCode = "TRY",
                    CurrencyName = "Turkish Lira",
                    CountryName = "Turkey",
                    Symbol = "₤"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 780,
                    CurrencyCode = "TTD",
                    CurrencyName = "Trinidad and Tobago Dollar",
                    CountryName = "Trinidad and Tobago",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 901,
                    CurrencyCode = "TWD",
                    CurrencyName = "Taiwan Dollar",
                    CountryName = "Taiwan",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 834,
                    CurrencyCode = "TZS",
                    CurrencyName = "Tanzanian Shilling",
                    CountryName = "Tanzania",
                    Symbol = "Sh"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 980,
                    CurrencyCode = "UAH",
                    CurrencyName = "Hryvnia",
                    CountryName = "Ukraine",
                    Symbol = "₴"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 800,
                    CurrencyCode = "UGX",
                    CurrencyName = "Uganda Shilling",
                    CountryName = "Uganda",
                    Symbol = "Sh"
                });
                // First of fifteen rows sharing 840 and "USD", at indexes 183 to 197.
                // FindCurrencyCode(840) returns "USD" here after 184 comparisons. The remaining
                // fourteen are skipped by that lookup and only passed over by lookups for numbers
                // that sit later in the list.
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "American Samoa",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "British Indian Ocean Territory",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "British Virgin Islands",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "Guam",
                    Symbol = "$"
                });
                // Haiti also has an HTG row under 332 at index 90. FindCurrencyCode(332) returns
                // "HTG" and FindCurrencyCode(840) returns "USD", so a country with two currencies
                // is reached through either number.
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "Haiti",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "Marshall Islands",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "Micronesia",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "Northern Mariana Islands",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "Pacific Remote islands",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "Palau",
                    Symbol = "$"
                });
                // Panama's USD row, at index 193. It is never the one matched by
                // FindCurrencyCode(840), because index 183 comes first. It is still carried in the
                // list with the same five fields as every other row.
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "Panama",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "Puerto Rico",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "Turks and Caicos Islands",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "United States of America",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 840,
                    CurrencyCode = "USD",
                    CurrencyName = "US Dollar",
                    CountryName = "US Virgin Islands",
                    Symbol = "$"
                });
                // Index 198, right after the USD group. FindCurrencyCode(858) passes all fifteen
                // USD rows and returns "UYU" after 199 comparisons.
                currencies.Add(new Currency
                {
                    DigitalCode = 858,
                    CurrencyCode = "UYU",
                    CurrencyName = "Peso Uruguayo",
                    CountryName = "Uruguay",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 860,
                    CurrencyCode = "UZS",
                    CurrencyName = "Uzbekistan Sum",
                    CountryName = "Uzbekistan",
                    Symbol = ""
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 937,
                    CurrencyCode = "VEF",
                    CurrencyName = "Bolivar Fuerte",
                    CountryName = "Venezuela",
                    Symbol = "Bs F"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 704,
                    CurrencyCode = "VND",
                    CurrencyName = "Dong",
                    CountryName = "Vietnam",
                    Symbol = "₫"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 548,
                    CurrencyCode = "VUV",
                    CurrencyName = "Vatu",
                    CountryName = "Vanuatu",
                    Symbol = "Vt"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 882,
                    CurrencyCode = "WST",
                    CurrencyName = "Tala",
                    CountryName = "Samoa",
                    Symbol = "T"
                });
                // First of eight rows sharing 952 and "XOF", at index 204. FindCurrencyCode(952)
                // returns here after 205 comparisons. The later XOF rows are not adjacent to this
                // one.
                currencies.Add(new Currency
                {
                    DigitalCode = 952,
                    CurrencyCode = "XOF",
                    CurrencyName = "CFA Franc BCEAO",
                    CountryName = "Benin",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 952,
                    CurrencyCode = "XOF",
                    CurrencyName = "CFA Franc BCEAO",
                    CountryName = "Burkina Faso",
                    Symbol = "₣"
                });
                // First of six rows sharing 950 and "XAF", at index 206. XAF rows (206–209, 211,
                // 212) and XOF rows (204, 205, 210, 213–217) are interleaved. Lookups stay correct
                // because each number keeps one CurrencyCode across all of its rows, so
                // FindCurrencyCode(950) returns "XAF" from index 206 regardless of the mix.
                currencies.Add(new Currency
                {
                    DigitalCode = 950,
                    CurrencyCode = "XAF",
                    CurrencyName = "CFA Franc BEAC",
                    CountryName = "Cameroon",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 950,
                    CurrencyCode = "XAF",
                    CurrencyName = "CFA Franc BEAC",
                    CountryName = "Central African Republic",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 950,
                    CurrencyCode = "XAF",
                    CurrencyName = "CFA Franc BEAC",
                    CountryName = "Chad",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 950,
                    CurrencyCode = "XAF",
                    CurrencyName = "CFA Franc BEAC",
                    CountryName = "Congo (Brazzaville)",
                    Symbol = "₣"
                });
                // XOF row at index 210, placed between XAF rows. FindCurrencyCode(952) has already
                // stopped at index 204, so this row's position affects no lookup result.
                currencies.Add(new Currency
                {
                    DigitalCode = 952,
                    CurrencyCode = "XOF",
                    CurrencyName = "CFA Franc BCEAO",
                    CountryName = "Côte d'Ivoire",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 950,
                    CurrencyCode = "XAF",
                    CurrencyName = "CFA Franc BEAC",
                    CountryName = "Equatorial Guinea",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 950,
                    CurrencyCode = "XAF",
                    CurrencyName = "CFA Franc BEAC",
                    CountryName = "Gabon",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 952,
                    CurrencyCode = "XOF",
                    CurrencyName = "CFA Franc BCEAO",
                    CountryName = "Guinea-Bissau",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 952,
                    CurrencyCode = "XOF",
                    CurrencyName = "CFA Franc BCEAO",
                    CountryName = "Mali",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 952,
                    CurrencyCode = "XOF",
                    CurrencyName = "CFA Franc BCEAO",
                    CountryName = "Niger",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 952,
                    CurrencyCode = "XOF",
                    CurrencyName = "CFA Franc BCEAO",
                    CountryName = "Senegal",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 952,
                    CurrencyCode = "XOF",
                    CurrencyName = "CFA Franc BCEAO",
                    CountryName = "Togo",
                    Symbol = "₣"
                });
                // First of eight rows sharing 951 and "XCD", at indexes 218 to 225.
                // FindCurrencyCode(951) returns after 219 comparisons.
                currencies.Add(new Currency
                {
                    DigitalCode = 951,
                    CurrencyCode = "XCD",
                    CurrencyName = "East Caribbean Dollar",
                    CountryName = "Anguilla",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 951,
                    CurrencyCode = "XCD",
                    CurrencyName = "East Caribbean Dollar",
                    CountryName = "Antigua and Barbuda",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 951,
                    CurrencyCode = "XCD",
                    CurrencyName = "East Caribbean Dollar",
                    CountryName = "Dominica",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 951,
                    CurrencyCode = "XCD",
                    CurrencyName = "East Caribbean Dollar",
                    CountryName = "Grenada",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 951,
                    CurrencyCode = "XCD",
                    CurrencyName = "East Caribbean Dollar",
                    CountryName = "Montserrat",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 951,
                    CurrencyCode = "XCD",
                    CurrencyName = "East Caribbean Dollar",
                    CountryName = "Saint Kitts and Nevis",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 951,
                    CurrencyCode = "XCD",
                    CurrencyName = "East Caribbean Dollar",
                    CountryName = "Saint Lucia",
                    Symbol = "$"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 951,
                    CurrencyCode = "XCD",
                    CurrencyName = "East Caribbean Dollar",
                    CountryName = "Saint Vincent and Grenadine",
                    Symbol = "$"
                });
                // Three rows share 953 and "XPF", at indexes 226 to 228. FindCurrencyCode(953)
                // returns from the first.
                currencies.Add(new Currency
                {
                    DigitalCode = 953,
                    CurrencyCode = "XPF",
                    CurrencyName = "CFP Franc",
                    CountryName = "French Polynesia",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 953,
                    CurrencyCode = "XPF",
                    CurrencyName = "CFP Franc",
                    CountryName = "New Caledonia",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 953,
                    CurrencyCode = "XPF",
                    CurrencyName = "CFP Franc",
                    CountryName = "Wallis and Futuna",
                    Symbol = "₣"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 886,
                    CurrencyCode = "YER",
                    CurrencyName = "Yemeni Rial",
                    CountryName = "Yemen",
                    Symbol = "﷼"
                });
                // Three rows share 710 and "ZAR", at indexes 230 to 232. The Lesotho row comes
                // first and answers FindCurrencyCode(710) after 231 comparisons. Lesotho and
                // Namibia also have their own currencies under other numbers earlier in the list.
                currencies.Add(new Currency
                {
                    DigitalCode = 710,
                    CurrencyCode = "ZAR",
                    CurrencyName = "Rand",
                    CountryName = "Lesotho",
                    Symbol = "R"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 710,
                    CurrencyCode = "ZAR",
                    CurrencyName = "Rand",
                    CountryName = "Namibia",
                    Symbol = "R"
                });
                currencies.Add(new Currency
                {
                    DigitalCode = 710,
                    CurrencyCode = "ZAR",
                    CurrencyName = "Rand",
                    CountryName = "South Africa",
                    Symbol = "R"
                });
                // Index 233. FindCurrencyCode(967) returns "ZMW" after 234 comparisons, one short
                // of a full scan.
                currencies.Add(new Currency
                {
                    DigitalCode = 967,
                    CurrencyCode = "ZMW",
                    CurrencyName = "Zambian Kwacha",
                    CountryName = "Zambia",
                    Symbol = "ZK"
                });
                // Last row, at index 234, which makes 235 rows in all. FindCurrencyCode(932) scans
                // the entire list to return "ZWL", the same number of comparisons as a miss. Any
                // row appended after this one would sit even further down the search.
                currencies.Add(new Currency
                {
                    DigitalCode = 932,
                    CurrencyCode = "ZWL",
                    CurrencyName = "Zimbabwe Dollar",
                    CountryName = "Zimbabwe",
                    Symbol = "$"
                });

            }
        }
    }
}
