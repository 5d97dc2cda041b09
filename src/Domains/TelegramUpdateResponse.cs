/*
 * Models a Telegram update response for Newtonsoft.Json: an ok flag and a list of results, each
 * pairing an update_id with a message that carries its id, sender, date and text.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Components.Domains
{
    /// <summary>
    /// Telegram update response
    /// </summary>
    public class TelegramUpdateResponse
    {
        [JsonProperty("ok")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Stays null rather than an empty list when the JSON has no result field.
        /// </summary>
        [JsonProperty("result")]
        public List<TelegramResponseResult> Results {get;set;}
    }

    /// <summary>
    /// Response message
    /// </summary>
    public class TelegramResponseMessage
    {
        [JsonProperty("message_id")]
        public long MessageId { get; set; }

        [JsonProperty("from")]
        public TelegramResponseMessageFrom From { get; set; }

        /// <summary>
        /// Holds the raw JSON number; nothing here turns it into a date, despite the property name.
        /// </summary>
        [JsonProperty("date")]
        public long DateTime { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }
    }

    /// <summary>
    /// Response message from
    /// </summary>
    public class TelegramResponseMessageFrom
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("is_bot")]
        public bool IsBot { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("username")]
        public string Username{get;set;}

        [JsonProperty("language_code")]
        public string LanguageCode { get; set; }
    }

    /// <summary>
    /// One entry of the result list; Message stays null when the JSON entry has no message field.
    /// </summary>
    public class TelegramResponseResult
    {
        [JsonProperty("update_id")]
        public long UpdateId { get; set; }

        [JsonProperty("message")]
        public TelegramResponseMessage Message { get; set; }
    }
}
