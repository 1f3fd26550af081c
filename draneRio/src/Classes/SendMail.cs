/*
 * Builds and sends one plain email over SMTP on port 587 with SSL, and reports success as a bool
 * instead of throwing. Callers set the subject and body on an instance and up to five recipient
 * addresses on the static properties, then call sendMail. Because the recipients are static, every
 * instance shares them, and they persist between sends until overwritten.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace draneRio.Classes
{
    class SendMail
    {
        #region properties
        private string sendingMailAddress;

        public string _sendingMailAddress
        {
            get { return sendingMailAddress; }
            set { sendingMailAddress = value; }
        }
        /// <summary>
        /// Recipient slots are static, so a value set here applies to every SendMail instance and
        /// stays set for later sends.
        /// </summary>
        private static string mailAddress1;

        public static string _mailAddress1
        {
            get { return mailAddress1; }
            set { mailAddress1 = value; }
        }
        private static string mailAddress2;

        public static string _mailAddress2
        {
            get { return mailAddress2; }
            set { mailAddress2 = value; }
        }
        private static string mailAddress3;

        public static string _mailAddress3
        {
            get { return mailAddress3; }
            set { mailAddress3 = value; }
        }
        private static string mailAddress4;

        public static string _mailAddress4
        {
            get { return mailAddress4; }
            set { mailAddress4 = value; }
        }
        private static string mailAddress5;

        public static string _mailAddress5
        {
            get { return mailAddress5; }
            set { mailAddress5 = value; }
        }
        private string mailSubject;

        public string _mailSubject
        {
            get { return mailSubject; }
            set { mailSubject = value; }
        }
        private string mailBody;

        public string _mailBody
        {
            get { return mailBody; }
            set { mailBody = value; }
        }
        #endregion

        /// <summary>
        /// Returns true only when Send completes. Any exception, such as a malformed recipient
        /// address, an empty To list or an SMTP failure, yields false and the error is discarded.
        /// </summary>
        public bool sendMail()
        {
            MailMessage messageForSend = new MailMessage();

            SmtpClient smtpClient = new SmtpClient("mail.alerts.example");
            try
            {
                messageForSend.From = new MailAddress("alarm@alerts.example");

                // Each slot is checked separately, so gaps are allowed: with only slots 1 and 4
                // set, the message gets two To entries.
                if (!string.IsNullOrEmpty(_mailAddress1))
                {
                    messageForSend.To.Add(new MailAddress(_mailAddress1));
                }
                if (!string.IsNullOrEmpty(_mailAddress2))
                {
                    messageForSend.To.Add(new MailAddress(_mailAddress2));
                }
                if (!string.IsNullOrEmpty(_mailAddress3))
                {
                    messageForSend.To.Add(new MailAddress(_mailAddress3));
                }
                if (!string.IsNullOrEmpty(_mailAddress4))
                {
                    messageForSend.To.Add(new MailAddress(_mailAddress4));
                }
                if (!string.IsNullOrEmpty(_mailAddress5))
                {
                    messageForSend.To.Add(new MailAddress(_mailAddress5));
                }

                messageForSend.Subject = _mailSubject;

                messageForSend.Body = _mailBody;

                smtpClient.Port = 587;
                // The password comes from frmMain.appSetting under the key "mailPassword", and the
                // user name matches the From address.
                smtpClient.Credentials = new NetworkCredential("alarm@alerts.example", frmMain.appSetting("mailPassword"));

                smtpClient.EnableSsl = true;

                smtpClient.Send(messageForSend);
                return true;
            }
            catch (Exception)
            {
                   return false;
            }
            finally
            {
                // The finally block runs after both return paths, so the message and client are
                // disposed whether sending succeeded or failed.
                messageForSend.Dispose();
                smtpClient.Dispose();
            }
        }
    }
}
