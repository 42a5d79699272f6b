using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Cysalix.Data;
using Cysalix.Properties;
using OpenPop.Pop3;

namespace Cysalix.Models
{
    /// <summary>
    /// Reads order positions from the POP3 mailbox of the settings: a mail is valid when it carries
    /// the order attachment, a zip whose XML files are order positions that all parse.
    /// </summary>
    sealed class EmailRetriever
    {
        private readonly Pop3Client _client = new Pop3Client();

        private static AppSettings Settings { get { return AppHelper.Settings; } }

        /// <summary>
        /// Messages in the mailbox when GetValidMessageNumbers looked; those not valid stay there.
        /// </summary>
        public int MessageCount { get; private set; }

        public void Connect()
        {
            _client.Connect(Settings.Pop3Server, Settings.Pop3Port, Settings.Pop3UsesSsl,
                            Settings.Pop3ReceiveTimeout, Settings.Pop3SendTimeout, null);
        }

        public void Authenticate()
        {
            _client.Authenticate(Settings.Pop3UserName, Settings.Pop3Password, Settings.Pop3AuthenticationMethod);
        }

        public int[] GetValidMessageNumbers()
        {
            MessageCount = _client.GetMessageCount();
            return Enumerable.Range(1, MessageCount).Where(n => Read(n) != null).ToArray();
        }

        public EmailResult Retrieve(int messageNumber)
        {
            return new EmailResult(messageNumber, Read(messageNumber));
        }

        public void Delete(int messageNumber)
        {
            _client.DeleteMessage(messageNumber);
        }

        public void Disconnect()
        {
            _client.Disconnect();
        }

        /// <summary>
        /// Null when the mail has no order attachment or one of its XML files does not parse.
        /// </summary>
        private OrderPosition[] Read(int messageNumber)
        {
            var attachment = _client.GetMessage(messageNumber).FindAllAttachments()
                                    .FirstOrDefault(a => a.FileName == Settings.AttachmentFileName);
            if (attachment == null)
                return null;

            var orderPositions = new List<OrderPosition>();
            using (var zip = new ZipArchive(new MemoryStream(attachment.Body)))
            {
                foreach (var entry in zip.Entries.Where(e => e.Name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)))
                {
                    OrderPosition orderPosition;
                    using (var reader = new StreamReader(entry.Open()))
                        if (!OrderPosition.Deserialize(reader.ReadToEnd(), out orderPosition))
                            return null;
                    orderPositions.Add(orderPosition);
                }
            }
            return orderPositions.ToArray();
        }
    }
}
