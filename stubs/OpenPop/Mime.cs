// Stand-in for OpenPop.NET (OpenPop.Mime): a fetched message and its attachments, over MimeKit.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;

namespace OpenPop.Mime
{
    public partial class Message
    {
        private readonly MimeMessage _message;

        internal Message(MimeMessage message)
        {
            _message = message;
        }

        public List<MessagePart> FindAllAttachments()
        {
            return _message.Attachments.OfType<MimePart>().Select(p => new MessagePart(p)).ToList();
        }
    }

    public partial class MessagePart
    {
        internal MessagePart(MimePart part)
        {
            // A part without a file name gives null here, while OpenPop.NET falls back to a
            // placeholder name.
            FileName = part.FileName;
            var body = new MemoryStream();
            part.Content.DecodeTo(body);
            Body = body.ToArray();
        }

        public string FileName { get; private set; }

        public byte[] Body { get; private set; }
    }
}
