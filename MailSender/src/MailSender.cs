/*
 * Collects a sender, subject, body and recipient list through setters, then mails the same text
 * separately to each recipient through System.Web.Mail. SMTP authentication, account credentials
 * and server come from Statics.Settings.
 */
using System.Collections.Generic;
using EXPOCANINA_DataStructures;

namespace MailSender
{
    public class MailSender
    {
        private List<string> To = new List<string>();
        private string From = "";
        private string Subject = "";
        private string Message = "";
        public MailSender()
        {
        }
        public void SetFrom(string value)
        {
            From = value;
        }
        public void SetSubject(string value)
        {
            Subject = value;
        }
        public void SetMessage(string value)
        {
            Message = value;
        }
        public void SetTo(List<string> value)
        {
            To.Clear();
            // A copy, so that the caller's list is never the one cleared.
            To = new List<string>(value);
        }

        /// <summary>
        /// Returns false without sending anything when there are no recipients or when sender,
        /// subject or body is empty. Otherwise it returns true even if sends failed, because each
        /// recipient's exception is caught and the loop moves on to the next address.
        /// </summary>
        public bool Send()
        {
            if (To.Count == 0)
            {
                return false;
            }
            if (From == "")
            {
                return false;
            }
            if (Subject == "")
            {
                return false;
            }
            if (Message == "")
            {
                return false;
            }
            foreach (string item in To)
            {
                try
                {
                    // A new message is built for each recipient, so every mail names exactly one
                    // address in To.
                    System.Web.Mail.MailMessage mail = new System.Web.Mail.MailMessage();
                    mail.From = From;
                    mail.To = item;
                    mail.Subject = Subject;
                    mail.Body = Message;



                    mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", 1); //basic authentication
                    mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", Statics.Settings.EmailAccountMail);
                    mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", Statics.Settings.EmailAccountPassword);


                    // SmtpServer is a static property, so setting it here affects every later
                    // SmtpMail send in the process.
                    System.Web.Mail.SmtpMail.SmtpServer = Statics.Settings.EmailAccountSMtpServer;
                    System.Web.Mail.SmtpMail.Send(mail);
                }
                catch
                {
                }
            }
            return true;
        }
    }
}
