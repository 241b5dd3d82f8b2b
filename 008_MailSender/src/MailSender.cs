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
        public void SetSubJect(string value)
        {
            Subject = value;
        }
        public void SetMesage(string value)
        {
            Message = value;
        }
        public void SetTo(List<string> value)
        {
            To.Clear();
            // A copy, so that the caller's list is never the one cleared.
            To = new List<string>(value);
        }

        public bool Send()
        {
            // Any empty field returns false before anything is sent.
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
            // Each recipient gets a separate message, so no address sees the others, and an
            // exception for one address skips only that one.
            foreach (string item in To)
            {
                try
                {
                    System.Web.Mail.MailMessage Mail = new System.Web.Mail.MailMessage();
                    Mail.From = From;
                    Mail.To = item;
                    Mail.Subject = Subject;
                    Mail.Body = Message;



                    Mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", 1); //basic authentication
                    // Login comes from the shared settings and is read again for every message.
                    Mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", Statics.Settings.EmailAccountMail);
                    Mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", Statics.Settings.EmailAccountPassword);


                    // SmtpServer is a static shared by the whole process, so it is set again just
                    // before each send.
                    System.Web.Mail.SmtpMail.SmtpServer = Statics.Settings.EmailAccountSMtpServer;
                    System.Web.Mail.SmtpMail.Send(Mail);
                }
                catch
                {
                }
            }
            // True means every field was set and each recipient was attempted, not that any
            // message was delivered.
            return true;
        }
    }
}
