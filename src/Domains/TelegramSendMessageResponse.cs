using Newtonsoft.Json;

namespace Components.Domains
{
    /// <summary>
    /// Telegram send message response model
    /// </summary>
    public class TelegramSendMessageResponse
    {
        /// <summary>
        /// Maps the API's "ok" flag; Result stays null when the reply omits it.
        /// </summary>
        [JsonProperty("ok")]
        public bool IsSuccess { get; set; }

        [JsonProperty("result")]
        public TelegramResponseMessage Result { get; set; }
    }
}
