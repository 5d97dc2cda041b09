/*
 * Calls the Telegram Bot API's getUpdates and sendMessage methods through the shared
 * RestAPIUtilities instance and turns the returned JSON into response objects with AppUtils. The
 * bot token goes into the URL path, and the base URL is read once when the type is first used.
 */
using System;
using Components.Domains;

namespace Components.Utilities
{
    public class TelegramUtilities
    {
        // TELEGRAM_BASE_URL points the calls at another Bot API server, such as a local stand-in.
        private static string BASE_URL = Environment.GetEnvironmentVariable("TELEGRAM_BASE_URL") ?? "https://api.telegram.org";
        private static TelegramUtilities _default;
        public static TelegramUtilities Default {
            get {
                if (_default == null) {
                    _default = new TelegramUtilities();
                }
                return _default;
            }
        }

        public TelegramUpdateResponse getUpdates(string botToken) {
            var url = BASE_URL + "/bot" + botToken + "/getUpdates";
            var responseString = RestAPIUtilities.Default.Get(url);
            return AppUtils.Default.FromStringToObject<TelegramUpdateResponse>(responseString);
        }

        public TelegramSendMessageResponse sendText(string botToken, string chatId, string textMessage) {
            // Only the text is percent-escaped, so "a b&c" becomes "a%20b%26c" and can't break the
            // query string, and a null text sends an empty one; the token and chat id are inserted
            // as given.
            var encodedText = textMessage == null ? "" : Uri.EscapeDataString(textMessage);
            var url = BASE_URL + "/bot" + botToken + "/sendMessage?chat_id=" + chatId + "&text=" + encodedText;
            // Uses the bodiless Post, since every parameter travels in the query string.
            var responseString = RestAPIUtilities.Default.Post(url);
            return AppUtils.Default.FromStringToObject<TelegramSendMessageResponse>(responseString);
        }
    }
}
