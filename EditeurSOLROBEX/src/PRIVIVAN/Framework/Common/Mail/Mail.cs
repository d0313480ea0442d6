using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;

namespace PRIVIVAN.Framework.Common.Mail
{
    /// <summary>
    /// Builds a message with its attachments and hands it, as an unsent .eml file, to the system's
    /// mail program, where the user completes and sends it.
    /// </summary>
    public class Mail
    {
        public enum ErrorMail
        {
            NoError,
            UserCanceled,
            AttachmentNotFound,
            NoMailProgram
        }

        // ShellExecute's answer when the user closes the "open with" dialog.
        private const int ErrorCancelled = 1223;

        private readonly List<string> attachments = new List<string>();
        private readonly List<string> recipientsTo = new List<string>();
        private string lastError = string.Empty;

        public string Subject { get; set; }

        public string Body { get; set; }

        public void AddAttachment(string path)
        {
            attachments.Add(path);
        }

        /// <summary>
        /// An empty address is left for the user to fill in the mail program.
        /// </summary>
        public void AddRecipientTo(string address)
        {
            if (!string.IsNullOrEmpty(address))
                recipientsTo.Add(address);
        }

        public string GetLastError()
        {
            return lastError;
        }

        /// <summary>
        /// Writes the message as a draft .eml file in a new folder and returns its path.
        /// </summary>
        public string WriteMessage(string folder)
        {
            Directory.CreateDirectory(folder);
            using (MailMessage message = new MailMessage())
            using (SmtpClient client = new SmtpClient())
            {
                // The mail program sends it from the user's own account.
                message.From = new MailAddress("expediteur@localhost");
                foreach (string to in recipientsTo)
                    message.To.Add(to);
                message.Subject = Subject;
                message.Body = Body;
                message.Headers.Add("X-Unsent", "1");
                foreach (string path in attachments)
                    message.Attachments.Add(new Attachment(path));
                client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                client.PickupDirectoryLocation = folder;
                client.Send(message);
            }
            return Directory.GetFiles(folder, "*.eml")[0];
        }

        /// <summary>
        /// Opens the message in the mail program; returns an ErrorMail value.
        /// </summary>
        public int SendMailPopup()
        {
            string eml;
            try
            {
                eml = WriteMessage(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            }
            catch (IOException e)
            {
                lastError = e.Message;
                return (int)ErrorMail.AttachmentNotFound;
            }
            try
            {
                Process.Start(Tools.ShellOpen.Prepare(new ProcessStartInfo(eml)));
            }
            catch (Win32Exception e)
            {
                lastError = "Aucun programme de messagerie n'a pu ouvrir le message : " + e.Message;
                return (int)(e.NativeErrorCode == ErrorCancelled ? ErrorMail.UserCanceled : ErrorMail.NoMailProgram);
            }
            return (int)ErrorMail.NoError;
        }
    }
}
