using System;
using System.Collections.Generic;
using EXPOCANINA_DataStructures;

// Sends one message to two recipients through the SMTP server on port 25 of the given host.
// Usage: MailSenderExample.exe [smtp host, default 127.0.0.1]
class Program
{
    static void Main(string[] args)
    {
        Statics.Settings.EmailAccountSMtpServer = args.Length > 0 ? args[0] : "127.0.0.1";
        Statics.Settings.EmailAccountMail = "segreteria@expocanina.example";
        MailSender.MailSender sender = new MailSender.MailSender();
        sender.SetFrom("segreteria@expocanina.example");
        sender.SetTo(new List<string> { "espositore1@expocanina.example", "espositore2@expocanina.example" });
        sender.SetSubject("Iscrizione confermata");
        sender.SetMessage("La sua iscrizione all'esposizione è confermata.");
        Console.WriteLine(sender.Send() ? "Sent to 2 recipients" : "Not sent");
    }
}
