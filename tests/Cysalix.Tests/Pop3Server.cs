using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using MimeKit;

namespace Cysalix.Tests
{
    /// <summary>
    /// Debian's dovecot (dovecot-pop3d) serving one maildir mailbox by POP3 on 127.0.0.1, with its
    /// configuration, user and mailbox in a temporary folder; stopped and removed on Dispose.
    /// </summary>
    public sealed class Pop3Server : IDisposable
    {
        public const string Host = "127.0.0.1", UserName = "cysalix", Password = "secret";

        private readonly string _dir, _maildir;
        private readonly Process _process;
        private int _mailNumber;

        public Pop3Server()
        {
            _dir = Directory.CreateTempSubdirectory("pop3-").FullName;
            _maildir = Path.Combine(_dir, "Maildir");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // Dovecot's own processes and the mailbox run as this user; root may not own a mailbox,
            // so root hands both to nobody.
            var id = Regex.Match(Run("id"), @"uid=(\d+)\((.+?)\) gid=(\d+)\((.+?)\)");
            bool root = id.Groups[1].Value == "0";
            string uid = root ? "65534" : id.Groups[1].Value, user = root ? "nobody" : id.Groups[2].Value,
                   gid = root ? "65534" : id.Groups[3].Value, group = root ? "nogroup" : id.Groups[4].Value;
            File.SetUnixFileMode(_dir, (UnixFileMode)0b111_101_101);
            foreach (var dir in new[] { "base", "state", "Maildir/cur", "Maildir/new", "Maildir/tmp" })
                Directory.CreateDirectory(Path.Combine(_dir, dir));
            foreach (var dir in new[] { "Maildir", "Maildir/cur", "Maildir/new", "Maildir/tmp" })
                File.SetUnixFileMode(Path.Combine(_dir, dir), (UnixFileMode)0b111_111_111);

            File.WriteAllText(Path.Combine(_dir, "passwd"), $"{UserName}:{{PLAIN}}{Password}:{uid}:{gid}::{_dir}\n");
            string conf = Path.Combine(_dir, "dovecot.conf");
            File.WriteAllText(conf, $@"protocols = pop3
listen = {Host}
base_dir = {_dir}/base
state_dir = {_dir}/state
log_path = {_dir}/dovecot.log
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login cram-md5
first_valid_uid = 0
default_login_user = {user}
default_internal_user = {user}
default_internal_group = {group}
passdb {{
  driver = passwd-file
  args = scheme=PLAIN {_dir}/passwd
}}
userdb {{
  driver = passwd-file
  args = {_dir}/passwd
}}
mail_location = maildir:{_maildir}
service pop3-login {{
  chroot =
  inet_listener pop3 {{
    address = {Host}
    port = {Port}
  }}
}}
service anvil {{
  chroot =
}}
");
            _process = Process.Start(new ProcessStartInfo("/usr/sbin/dovecot", $"-F -c {conf}")
                                         { RedirectStandardError = true });
            for (var watch = Stopwatch.StartNew(); ; Thread.Sleep(100))
            {
                try
                {
                    using (new TcpClient(Host, Port))
                        return;
                }
                catch (SocketException) when (!_process.HasExited && watch.Elapsed.TotalSeconds < 20)
                {
                }
                catch (SocketException)
                {
                    string log = Path.Combine(_dir, "dovecot.log");
                    log = File.Exists(log) ? File.ReadAllText(log) : "";
                    Dispose();
                    throw new InvalidOperationException("dovecot did not start: " + _process.StandardError.ReadToEnd() + log);
                }
            }
        }

        public int Port { get; }

        /// <summary>
        /// Puts the mail into the mailbox as a new message.
        /// </summary>
        public void AddMail(MimeMessage message)
        {
            string name = $"{DateTime.UtcNow.Ticks}.{++_mailNumber}.cysalix";
            message.WriteTo(Path.Combine(_maildir, "tmp", name));
            File.Move(Path.Combine(_maildir, "tmp", name), Path.Combine(_maildir, "new", name));
        }

        /// <summary>
        /// The mails still in the mailbox, in the order they were put in.
        /// </summary>
        public IList<MimeMessage> Mails()
        {
            return Directory.GetFiles(Path.Combine(_maildir, "new")).Concat(Directory.GetFiles(Path.Combine(_maildir, "cur")))
                            .OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal)
                            .Select(f => MimeMessage.Load(f)).ToList();
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill(true);
                _process.WaitForExit();
            }
            Directory.Delete(_dir, true);
        }

        private static string Run(string file)
        {
            using (var process = Process.Start(new ProcessStartInfo(file) { RedirectStandardOutput = true }))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
