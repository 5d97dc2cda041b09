namespace Components.Utilities
{
    /// <summary>
    /// One row of CurrencyUtilities' table: a currency as used in one country.
    /// </summary>
    public class Currency
    {
        public int DigitalCode { get; set; }

        public string CurrencyCode { get; set; }

        public string CurrencyName { get; set; }

        public string CountryName { get; set; }

        public string Symbol { get; set; }
    }
}
