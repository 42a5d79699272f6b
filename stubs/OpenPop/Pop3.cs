// Stand-in for OpenPop.NET (OpenPop.Pop3): the POP3 client calls the program makes, handed on to
// MailKit's Pop3Client.
using System;
using System.Net.Security;
using MailKit.Security;

namespace OpenPop.Pop3
{
    public enum AuthenticationMethod
    {
        UsernameAndPassword,
        Apop,
        Auto,
        CramMd5
    }

    public partial class Pop3Client
    {
        private readonly MailKit.Net.Pop3.Pop3Client _client = new MailKit.Net.Pop3.Pop3Client();

        public void Connect(string hostname, int port, bool useSsl, int receiveTimeout, int sendTimeout,
                            RemoteCertificateValidationCallback certificateValidator)
        {
            // OpenPop.NET keeps separate send and receive timeouts; here the larger becomes
            // MailKit's single timeout, so 60000 and 30000 give 60000.
            int timeout = Math.Max(receiveTimeout, sendTimeout);
            _client.Timeout = timeout > 0 ? timeout : System.Threading.Timeout.Infinite;
            _client.ServerCertificateValidationCallback = certificateValidator;
            _client.Connect(hostname, port, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        public void Authenticate(string username, string password, AuthenticationMethod authenticationMethod)
        {
            if (authenticationMethod == AuthenticationMethod.CramMd5)
            {
                _client.Authenticate(new SaslMechanismCramMd5(username, password));
                return;
            }
            // MailKit tries APOP, then SASL, then USER/PASS; what is removed here is not tried.
            if (authenticationMethod != AuthenticationMethod.Auto)
                _client.AuthenticationMechanisms.Clear();
            if (authenticationMethod == AuthenticationMethod.UsernameAndPassword)
                _client.Capabilities &= ~MailKit.Net.Pop3.Pop3Capabilities.Apop;
            _client.Authenticate(username, password);
        }

        public int GetMessageCount()
        {
            return _client.GetMessageCount();
        }

        public OpenPop.Mime.Message GetMessage(int messageNumber)
        {
            // OpenPop numbers messages from 1, MailKit from 0.
            return new OpenPop.Mime.Message(_client.GetMessage(messageNumber - 1));
        }

        public void DeleteMessage(int messageNumber)
        {
            _client.DeleteMessage(messageNumber - 1);
        }

        public void Disconnect()
        {
            _client.Disconnect(true);
        }
    }
}
