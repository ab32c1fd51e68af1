// Stand-in for the mail message types and the desktop mail client (MAPI): plain stand-in. Sending writes the message and its attachments into a file in the outbox folder (setting BrariVan.OutboxFolder or BRARIVAN_OUTBOX_FOLDER, default <temp>/BrariVanOutbox).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using BrariVan.Core.Configuration;

namespace BrariVan.Core.BOM.Notification
{
    public class Message
    {
        public Message()
        {
            Attachments = new List<Attachment>();
        }

        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public IList<Attachment> Attachments { get; private set; }
    }

    // A file attached to a message; its content is read when the attachment is made.
    public class Attachment
    {
        public Attachment(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("A file name is required.", "fileName");
            }
            FileName = fileName;
            Content = File.ReadAllBytes(fileName);
        }

        public string FileName { get; private set; }

        public byte[] Content { get; private set; }
    }

    public static class Email
    {
        public const string OutboxFolderSetting = "BrariVan.OutboxFolder";
        public const string OutboxFolderVariable = "BRARIVAN_OUTBOX_FOLDER";

        public static string OutboxFolder
        {
            get
            {
                return ClientConfiguration.Current.GetValue(OutboxFolderSetting, OutboxFolderVariable, Path.Combine(Path.GetTempPath(), "BrariVanOutbox"));
            }
        }

        // Hands the message to the "mail client": a new file in the outbox folder.
        public static void SendClientSideMapiMailMessage(Message message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            string folder = OutboxFolder;
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, string.Format(CultureInfo.InvariantCulture, "Message-{0:yyyyMMdd-HHmmss}-{1}.txt",
                DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 8)));

            StringBuilder text = new StringBuilder();
            text.AppendLine("To: " + message.To);
            text.AppendLine("Subject: " + message.Subject);
            text.AppendLine();
            text.AppendLine(message.Body);
            foreach (Attachment attachment in message.Attachments)
            {
                text.AppendLine();
                text.AppendLine("Attachment: " + Path.GetFileName(attachment.FileName));
                text.AppendLine(Encoding.UTF8.GetString(attachment.Content));
            }
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }
    }
}
