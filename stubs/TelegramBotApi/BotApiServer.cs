// Stand-in for the Telegram Bot API, which these machines cannot reach. It serves the two calls
// that Components.Utilities.TelegramUtilities makes, on a loopback address:
//   /bot<token>/sendMessage?chat_id=..&text=..  records the message for that bot and answers it;
//   /bot<token>/getUpdates                      answers the messages recorded for that bot, in order,
//                                               each as an update {"update_id": n, "message": {...}},
//                                               update ids increasing.
// Start: mono TelegramBotApi.exe [port]   (default 8081), then TELEGRAM_BASE_URL=http://127.0.0.1:<port>
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace TelegramBotApi
{
    public class BotApiServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, List<object>> messages = new Dictionary<string, List<object>>();
        private long nextMessageId = 1;
        private long nextUpdateId = 1;

        public BotApiServer(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8081;
            new BotApiServer(port).Start();
            Console.WriteLine("Telegram Bot API stand-in on http://127.0.0.1:" + port + " (Enter stops it)");
            Console.ReadLine();
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;
            }

            int status = 200;
            object answer;
            lock (messages)
            {
                answer = Answer(context.Request, ref status);
            }
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private object Answer(HttpListenerRequest request, ref int status)
        {
            Match match = Regex.Match(request.Url.AbsolutePath, "^/bot([^/]+)/(sendMessage|getUpdates)$");
            if (!match.Success)
            {
                status = 404;
                return new { ok = false, error_code = 404, description = "Not Found" };
            }
            string token = match.Groups[1].Value;
            // This stub accepts any token, whereas the real Bot API answers an unknown token with
            // 401 Unauthorized.
            if (!messages.ContainsKey(token))
            {
                messages[token] = new List<object>();
            }

            if (match.Groups[2].Value == "getUpdates")
            {
                // The real getUpdates returns updates the bot has received and drops those before
                // the given offset. Here it returns the bot's own sent messages, all of them on
                // every call, and ignores offset.
                return new { ok = true, result = messages[token] };
            }

            string chatId = request.QueryString["chat_id"];
            if (string.IsNullOrEmpty(chatId))
            {
                status = 400;
                return new { ok = false, error_code = 400, description = "Bad Request: chat_id is empty" };
            }
            // A bot's id is the part of its token before the colon.
            long.TryParse(token.Split(':')[0], out long botId);
            // chat.id echoes the query text as a string, whereas the real API returns the chat's
            // numeric id.
            var message = new
            {
                message_id = nextMessageId++,
                from = new { id = botId, is_bot = true, first_name = "Bot" },
                chat = new { id = chatId },
                date = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                text = request.QueryString["text"] ?? ""
            };
            messages[token].Add(new { update_id = nextUpdateId++, message });
            return new { ok = true, result = message };
        }
    }
}
