using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;

namespace Parts.Tests
{
    /// <summary>
    /// A small SMTP server that keeps the messages it receives. It listens on the port of the
    /// host's web.config, on a loopback address of its own, so that tests running at the same time
    /// don't meet.
    /// </summary>
    public sealed class MailSink : IDisposable
    {
        public readonly string Address;
        public readonly List<Message> Messages = new List<Message>();
        private readonly TcpListener listener;

        public sealed class Message
        {
            public readonly List<string> Recipients = new List<string>();
            public string Data = string.Empty;
        }

        public MailSink()
        {
            int port = (int)XElement.Load(Path.Combine(Farm.WebRoot, "web.config")).Descendants("network").First().Attribute("port");
            Random random = new Random();
            while (true)
            {
                Address = "127.0.0." + random.Next(2, 255);
                listener = new TcpListener(IPAddress.Parse(Address), port);
                try
                {
                    listener.Start();
                    break;
                }
                catch (SocketException)
                {
                }
            }
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(client.GetStream()))
                    using (StreamWriter writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true })
                    {
                        Message message = new Message();
                        writer.WriteLine("220 sink");
                        string line;
                        while ((line = reader.ReadLine()) != null && !line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase))
                        {
                            if (line.StartsWith("RCPT TO:", StringComparison.OrdinalIgnoreCase))
                                message.Recipients.Add(line.Substring(8).Trim().Trim('<', '>'));
                            if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                            {
                                writer.WriteLine("354 go on");
                                while ((line = reader.ReadLine()) != null && line != ".")
                                    message.Data += line + "\n";
                                lock (Messages)
                                    Messages.Add(message);
                                message = new Message();
                            }
                            writer.WriteLine("250 ok");
                        }
                        writer.WriteLine("221 bye");
                    }
            }
            catch (Exception)
            {
                // The listener stopped.
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
