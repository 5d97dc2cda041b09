/*
 * Checks the network helpers against servers started on local ports: AppUtils and RestAPIUtilities
 * HTTP GET and POST, EmailUtilities sending through an SMTP receiver, and TelegramUtilities
 * sending and polling a Bot API server. Each HTTP result is compared with a line the server sends
 * back, built from the method, path, X-Key header and request body, so the expected strings show
 * which header and body each overload sends. The Telegram tests share one server per test class
 * through BotApiFixture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Components.Utilities;
using Xunit;

namespace Components.Tests
{
    public class NetworkTests
    {
        [Fact]
        public void AppUtilsGetAndPostReachTheServer()
        {
            var utils = AppUtils.Default;
            // The key-pair overload sends a single header, and the dictionary below can send
            // several; it uses a different value so the two paths can be told apart.
            var key = new KeyValuePair<string, string>("X-Key", "k1");
            var headers = new Dictionary<string, string> { { "X-Key", "k2" } };
            var body = new Dictionary<string, object> { { "id", 5 } };
            using (var server = new EchoHttpServer())
            {
                // The expected text reads method, path, X-Key value and body; with no key, the key
                // part is empty.
                Assert.Equal("GET /items key=k1 body=", utils.Get(server.Url + "items", key));
                Assert.Equal("GET /items key= body=", utils.Get(server.Url + "items"));
                Assert.Equal("POST /items key=k1 body={\"a\":1}", utils.Post(server.Url + "items", "{\"a\":1}", key));
                Assert.Equal("POST /items key= body={\"a\":1}", utils.Post(server.Url + "items", "{\"a\":1}"));
                Assert.Equal("POST /items key= body=", utils.Post(server.Url + "items"));
                // A dictionary body is serialized to JSON, here {"id":5}.
                Assert.Equal("POST /items key=k2 body={\"id\":5}", utils.Post(server.Url + "items", body, headers));
                Assert.Equal("POST /items key= body={\"id\":5}", utils.Post(server.Url + "items", body));
                // The /missing path is echoed like any other, so the helper returns the response
                // text whatever the path.
                Assert.Equal("GET /missing key= body=", utils.Get(server.Url + "missing"));
            }
        }

        [Fact]
        public void RestApiUtilitiesGetAndPostReachTheServer()
        {
            // RestAPIUtilities takes headers only as a dictionary; otherwise its expected lines
            // match the AppUtils ones.
            var rest = RestAPIUtilities.Default;
            var headers = new Dictionary<string, string> { { "X-Key", "k3" } };
            var body = new Dictionary<string, object> { { "id", 6 } };
            using (var server = new EchoHttpServer())
            {
                Assert.Equal("GET /items key=k3 body=", rest.Get(server.Url + "items", headers));
                Assert.Equal("GET /items key= body=", rest.Get(server.Url + "items"));
                Assert.Equal("POST /items key=k3 body={\"b\":2}", rest.Post(server.Url + "items", "{\"b\":2}", headers));
                Assert.Equal("POST /items key= body={\"b\":2}", rest.Post(server.Url + "items", "{\"b\":2}"));
                Assert.Equal("POST /items key= body=", rest.Post(server.Url + "items"));
                Assert.Equal("POST /items key=k3 body={\"id\":6}", rest.Post(server.Url + "items", body, headers));
                Assert.Equal("POST /items key= body={\"id\":6}", rest.Post(server.Url + "items", body));
                Assert.Equal("POST /missing key= body=", rest.Post(server.Url + "missing"));
            }
        }

        [Fact]
        public void EmailIsSentWithItsAttachment()
        {
            // A unique temp name keeps separate runs from sharing the attachment file.
            string attachment = Path.Combine(Path.GetTempPath(), "invoice-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(attachment, "total 10");
            var receiver = new SmtpReceiver();
            // The attachment list holds one real file and one that does not exist; the message is
            // still sent, and only the real file's name shows up in the data.
            bool sent = EmailUtilities.Default.sendEmail("127.0.0.1", receiver.Port, false, "user", "pass",
                "shop@example.com", "Shop", "Your invoice", "<b>Thanks</b>", true,
                new List<string> { attachment, attachment + ".missing" }, new List<string> { "a@example.com", "b@example.com" });
            // Waits for the receiver to finish reading the message before its recipients and data
            // are checked.
            receiver.Wait();

            Assert.True(sent);
            // Recipients arrive in the order they were given.
            Assert.Equal(new[] { "a@example.com", "b@example.com" }, receiver.Recipients.ToArray());
            Assert.Contains("Subject: Your invoice", receiver.Data);
            Assert.Contains(Path.GetFileName(attachment), receiver.Data);
            Assert.DoesNotContain(".missing", receiver.Data);
            // Opening the attachment with FileShare.None throws if the sender still holds the file
            // open, so this line checks that the handle was released.
            File.Open(attachment, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void EmailToAClosedPortFails()
        {
            // A free port with nothing listening makes sendEmail return false rather than throw,
            // and a null attachment list is accepted.
            Assert.False(EmailUtilities.Default.sendEmail("127.0.0.1", LocalServers.FreePort(), false, "u", "p",
                "shop@example.com", "Shop", "s", "b", false, null, new List<string> { "a@example.com" }));
        }
    }

    /// <summary>Starts the Bot API stand-in and points TelegramUtilities at it before first use.</summary>
    public sealed class BotApiFixture : IDisposable
    {
        /// <summary>
        /// Kept so that Dispose can stop the server after the class's tests.
        /// </summary>
        private readonly TelegramBotApi.BotApiServer server;

        /// <summary>
        /// xUnit builds this fixture once, before the first test of TelegramTests, so the port is
        /// chosen, the server started and the variable set before any test calls
        /// TelegramUtilities.Default.
        /// </summary>
        public BotApiFixture()
        {
            int port = LocalServers.FreePort();
            server = new TelegramBotApi.BotApiServer(port);
            server.Start();
            Environment.SetEnvironmentVariable("TELEGRAM_BASE_URL", "http://127.0.0.1:" + port);
        }

        public void Dispose() { server.Stop(); }
    }

    public class TelegramTests : IClassFixture<BotApiFixture>
    {
        [Fact]
        public void SentMessagesComeBackAsUpdatesInOrder()
        {
            // Two messages go through token 123:abc and one through another token; only the first
            // two should come back in the first token's updates.
            var first = TelegramUtilities.Default.sendText("123:abc", "42", "hello there");
            TelegramUtilities.Default.sendText("123:abc", "42", "second");
            TelegramUtilities.Default.sendText("999:other", "42", "another bot");

            Assert.True(first.IsSuccess);
            Assert.Equal("hello there", first.Result.Text);
            // The sender id 123 equals the number before the colon in the token.
            Assert.Equal(123, first.Result.From.Id);
            var updates = TelegramUtilities.Default.getUpdates("123:abc");
            Assert.True(updates.IsSuccess);
            Assert.Equal(new[] { "hello there", "second" }, updates.Results.Select(x => x.Message.Text).ToArray());
            // Update ids rise in the order the messages were sent, and each update carries the
            // message id returned by the send.
            Assert.True(updates.Results[0].UpdateId < updates.Results[1].UpdateId);
            Assert.Equal(first.Result.MessageId, updates.Results[0].Message.MessageId);
            Assert.Equal(123, updates.Results[0].Message.From.Id);
        }

        [Fact]
        public void AnEmptyChatIdIsRefused()
        {
            // An empty chat id yields an answer with IsSuccess false and no Result, rather than an
            // exception.
            var answer = TelegramUtilities.Default.sendText("123:abc", "", "hello");
            Assert.False(answer.IsSuccess);
            Assert.Null(answer.Result);
        }
    }
}
