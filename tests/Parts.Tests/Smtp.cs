/*
 * Runs a minimal SMTP server on the loopback address so tests can read the mail the host sends.
 * The constructor binds the port, retrying while it is busy, and starts a thread that serves one
 * connection at a time. That thread sends a greeting and answers each DATA with 354 and then 250.
 * It answers QUIT with 221, and every other command with 250 OK. Each DATA body is added to
 * Messages. Dispose stops the listener, which makes the blocked accept throw and the thread exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Parts.Tests
{
    /// <summary>
    /// A small SMTP listener on 127.0.0.1 that keeps each message's text, as the README's
    /// DebuggingServer prints it; the host's web.config sends mail to port 2525.
    /// </summary>
    public sealed class Smtp : IDisposable
    {
        /// <summary>
        /// The listener thread adds to this list under a lock on the list itself, so readers should
        /// take the same lock.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        private readonly TcpListener listener;

        public Smtp(int port = 2525)
        {
            // Another run may hold the port for a moment.
            for (int tries = 0; ; tries++)
            {
                // Sixty failed starts are caught, with half a second between them, about 30
                // seconds in all. The 61st failure is not caught and escapes the constructor.
                try
                {
                    listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                    break;
                }
                catch (SocketException) when (tries < 60)
                {
                    Thread.Sleep(500);
                }
            }
            Thread thread = new Thread(Listen);
            // As a background thread, a listener that is never disposed does not keep the process
            // alive.
            thread.IsBackground = true;
            thread.Start();
        }

        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    // Connections are served one after another, so a second client waits until the
                    // first one quits or disconnects.
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    // Stop in Dispose makes the accept throw, and returning here ends the thread.
                    return;
                }
                using (client)
                using (NetworkStream stream = client.GetStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
                using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    writer.WriteLine("220 localhost");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Only the first word counts, compared without regard to case. Arguments
                        // such as the addresses after MAIL FROM are ignored.
                        string command = line.Split(' ')[0].ToUpperInvariant();
                        if (command == "DATA")
                        {
                            writer.WriteLine("354 end with .");
                            StringBuilder message = new StringBuilder();
                            // The body ends at a line holding only a dot, or at end of stream.
                            // Lines that start with a dot keep it, and each stored line ends in
                            // Environment.NewLine.
                            while ((line = reader.ReadLine()) != null && line != ".")
                                message.AppendLine(line);
                            lock (Messages)
                                Messages.Add(message.ToString());
                            writer.WriteLine("250 OK");
                        }
                        else if (command == "QUIT")
                        {
                            writer.WriteLine("221 Bye");
                            break;
                        }
                        else
                            writer.WriteLine("250 OK");
                    }
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
