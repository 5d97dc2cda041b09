/*
 * Builds and sends one SMTP message with optional recipients and file attachments, and reports the
 * outcome as a boolean instead of an exception. The sender address also becomes the reply-to
 * address. The given credentials are always used, and default credentials are turned off. Any
 * failure while building or sending, such as a malformed address, is written to the console and
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;

namespace Components.Utilities
{
    public class EmailUtilities
    {
        private static EmailUtilities _default;
        public static EmailUtilities Default {
            get {
                if (_default == null) {
                    _default = new EmailUtilities();
                }
                return _default;
            }
        }

        public bool sendEmail(string smtpHost, int smtpPort, bool sslEnable, string smtpUsername, string smtpPassword,
            string sendEmailFrom, string sendingFromDisplayName,
            string subject, string body, bool isHtml, List<string> attachmentFilePath, List<string> sendTos) {
            try {
                var cred = new NetworkCredential(smtpUsername, smtpPassword);
                MailMessage mail = new MailMessage {
                    From = new MailAddress(sendEmailFrom, sendingFromDisplayName),
                    Subject = subject,
                    Body = body,
                    IsBodyHtml = isHtml
                };
                mail.ReplyToList.Add(new MailAddress(sendEmailFrom));
                
                // A null list adds no To recipients. With no recipients at all, Send throws, and
                // the catch block turns that into false.
                if(sendTos != null) {
                    sendTos.ForEach(email => {
                        // Send To
                        mail.To.Add(new MailAddress(email));
                    });
                }
                // Add Attachment
                if(attachmentFilePath != null) {
                    attachmentFilePath.ForEach(filename => {
                        // Paths that do not exist are skipped without any error, so the mail is
                        // still sent without them.
                        if (File.Exists(filename)) {
                            mail.Attachments.Add(new Attachment(filename));
                        }
                    });
                }

                // The attachments are disposed on their own too: under Mono, disposing the message
                // leaves their files open.
                using (mail)
                using (mail.Attachments)
                using (var smtpEngine = new SmtpClient {
                    Port = smtpPort,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = false,
                    Host = smtpHost,
                    EnableSsl = sslEnable,
                    Credentials = cred
                }) {
                    // Send is synchronous: it blocks until the server accepts the message or the
                    // attempt fails.
                    smtpEngine.Send(mail);
                }
                return true;
            } catch(Exception ex) {
                Console.WriteLine("Error in sending email: " + ex.Message);
                return false;
            }
        }
    }
}
