/*
 * Maps a Telegram chat's JSON chat_id and title fields onto string properties through
 * Newtonsoft.Json attributes.
 */
using Newtonsoft.Json;

namespace Components.Domains
{
    /// <summary>
    /// Telegram chat message
    /// </summary>
    public class TelegramMessageChat
    {
        [JsonProperty("chat_id")]
        public string ChatId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }
    }
}
