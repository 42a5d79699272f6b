/*
 * Runs a real POP3 server for mail tests: it picks a free loopback port, writes a passwd file, a
 * config and maildir folders into a temporary directory, then starts /usr/sbin/dovecot in the
 * foreground. The constructor blocks until the port accepts connections. AddMail drops messages
 * into the maildir, Mails reads back whatever remains, and Dispose kills the process tree before
 * deleting the folder.
 */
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

        public Pop3Server()
        {
            _dir = Directory.CreateTempSubdirectory("pop3-").FullName;
            _maildir = Path.Combine(_dir, "Maildir");
            // Binding to port 0 lets the OS pick a free port; the listener is stopped so the
            // server can bind the same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // Dovecot and the mailbox run as this user; root hands both to nobody.
            var id = Regex.Match(Process.Start(new ProcessStartInfo("id") { RedirectStandardOutput = true }).StandardOutput.ReadToEnd(),
                                 @"uid=(\d+)\((.+?)\) gid=\d+\((.+?)\)");
            // The output of id is parsed for uid, user and group names; uid 0 means root.
            bool root = id.Groups[1].Value == "0";
            string user = root ? "nobody" : id.Groups[2].Value, group = root ? "nogroup" : id.Groups[3].Value;
            // Mode 0b111_111_111 grants read, write and execute to owner, group and others, so the
            // user the server runs as can use each folder.
            foreach (var dir in new[] { "", "base", "Maildir", "Maildir/cur", "Maildir/new" })
                File.SetUnixFileMode(Directory.CreateDirectory(Path.Combine(_dir, dir)).FullName, (UnixFileMode)0b111_111_111);

            // passwd-file fields: name, {PLAIN} password, uid, gid, empty gecos, home set to the
            // temporary folder.
            File.WriteAllText(Path.Combine(_dir, "passwd"), $"{UserName}:{{PLAIN}}{Password}:{user}:{group}::{_dir}\n");
            string conf = Path.Combine(_dir, "dovecot.conf");
            File.WriteAllText(conf, $@"protocols = pop3
listen = {Host}
base_dir = {_dir}/base
ssl = no
default_login_user = {user}
default_internal_user = {user}
default_internal_group = {group}
passdb {{
  driver = passwd-file
  args = {_dir}/passwd
}}
userdb {{
  driver = passwd-file
  args = {_dir}/passwd
}}
mail_location = maildir:{_maildir}
service pop3-login {{
  chroot =
  inet_listener pop3 {{
    port = {Port}
  }}
}}
service anvil {{
  chroot =
}}
");
            // -F keeps the server in the foreground, so _process is the server itself and Kill can
            // stop it.
            _process = Process.Start("/usr/sbin/dovecot", $"-F -c {conf}");
            // Retries the connection every 100 ms; the exception filter lets a failure escape
            // after 200 tries (about 20 s) or as soon as the process has exited.
            for (int i = 0; ; i++)
            {
                try
                {
                    using (new TcpClient(Host, Port))
                        return;
                }
                catch (SocketException) when (i < 200 && !_process.HasExited)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public int Port { get; }

        public void AddMail(MimeMessage message)
        {
            // Maildir delivers into new under a unique file name; a GUID keeps names from
            // colliding.
            message.WriteTo(Path.Combine(_maildir, "new", Guid.NewGuid().ToString()));
        }

        /// <summary>
        /// The mails still in the mailbox.
        /// </summary>
        public IList<MimeMessage> Mails()
        {
            // Reads both new and cur, since maildir moves seen messages from new to cur; a mail
            // deleted over POP3 drops out.
            return Directory.GetFiles(Path.Combine(_maildir, "new")).Concat(Directory.GetFiles(Path.Combine(_maildir, "cur")))
                            .Select(f => MimeMessage.Load(f)).ToList();
        }

        public void Dispose()
        {
            // true kills the whole process tree, and waiting before the delete keeps the folder
            // from being removed while still in use.
            _process.Kill(true);
            _process.WaitForExit();
            Directory.Delete(_dir, true);
        }
    }
}
