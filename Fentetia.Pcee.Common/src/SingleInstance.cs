/*
 * Lets one process per name receive the command-line arguments of later processes over a
 * one-connection inbound named pipe. The constructor tries to create the pipe server; when that
 * fails, as when another process already owns the name, pipeServer stays null and the process is
 * not the first. The first instance calls ListenForArguments, whose callback reads a count and
 * that many strings, waits again and then raises ReceiveArgumentsCompleted. Any failure while
 * waiting or reading disposes the pipe, which ends receipt for good.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;

namespace Fentetia.Pcee.Common
{
    public class SingleInstance : IDisposable
    {
        public event EventHandler<ReceiveArgumentsCompletedEventArgs> ReceiveArgumentsCompleted;

        private readonly string uniqueInstanceName;
        private NamedPipeServerStream pipeServer;
        public SingleInstance(string uniqueInstanceName, bool allowMultipleSessions)
        {
            if (string.IsNullOrEmpty(uniqueInstanceName))
            {
                throw new ArgumentException(uniqueInstanceName);
            }

            this.uniqueInstanceName = "SingleInstance_" + uniqueInstanceName;
            // The session suffix gives each logon session its own name, so name X in session 2
            // becomes SingleInstance_X-2 and only processes in that session find each other.
            if (allowMultipleSessions)
            {
                this.uniqueInstanceName += "-" + Process.GetCurrentProcess().SessionId;
            }

            try
            {
                // Both failures are swallowed, leaving pipeServer null so IsFirstInstance is false
                // instead of the constructor throwing.
                pipeServer = new NamedPipeServerStream(
                    this.uniqueInstanceName, // Pipe name
                    PipeDirection.In, // One way
                    1, // Max connections,
                    PipeTransmissionMode.Message, // Message-based
                    PipeOptions.Asynchronous); // Async
            }
            catch (System.IO.IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        public bool IsFirstInstance
        {
            get { return pipeServer != null; }
        }
        
        /// <summary>
        /// Connect, access and write failures are swallowed, so the arguments are simply lost; a
        /// null array throws at Length and is not caught.
        /// </summary>
        public void SendArgumentsToFirstInstance(string[] arguments)
        {
            using (var client = new NamedPipeClientStream(".", uniqueInstanceName, PipeDirection.Out))
            {
                try
                {
                    // Waits at most ten seconds for the server to accept, so a first instance that
                    // has stopped listening or exited does not hang this process.
                    client.Connect(10000);
                    var writer = new BinaryWriter(client);
                    try
                    {
                        // The count goes first as a 32-bit integer, then each string
                        // length-prefixed, matching what ListenForArgumentsCallback reads.
                        writer.Write(arguments.Length);
                        foreach (var argument in arguments)
                        {
                            writer.Write(argument);
                        }

                        client.WaitForPipeDrain();
                    }
                    catch(System.IO.IOException)
                    {
                    }
                }
                catch (UnauthorizedAccessException)
                {
                }
                catch (TimeoutException)
                {
                }
            }
        }

        /// <summary>
        /// Must be called once to start listening; the callback calls it again after each message.
        /// Does nothing when this is not the first instance or after disposal.
        /// </summary>
        public void ListenForArguments()
        {
            if (pipeServer != null)
            {
                try
                {
                    pipeServer.BeginWaitForConnection(ListenForArgumentsCallback, null);
                }
                catch
                {
                    // A failure to begin waiting disposes the pipe, so IsFirstInstance turns
                    // false.
                    Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (pipeServer != null)
            {
                try
                {
                    pipeServer.Dispose();
                }
                catch 
                {
                }
            }

            // Nulling the field makes repeated calls do nothing and lets the callback and
            // ListenForArguments see the disposal.
            pipeServer = null;
        }

        private void ListenForArgumentsCallback(IAsyncResult result)
        {
            string[] args = null;
            try
            {
                if (pipeServer != null)
                {
                    pipeServer.EndWaitForConnection(result);
                    var reader = new BinaryReader(pipeServer);
                    var argCount = reader.ReadInt32();
                    // A negative count cannot come from SendArgumentsToFirstInstance; throwing
                    // lands in the catch below, which disposes the pipe.
                    if (argCount < 0)
                    {
                        throw new InvalidDataException();
                    }

                    var received = new List<string>();
                    for (var i = 0; i < argCount; i++)
                    {
                        received.Add(reader.ReadString());
                    }

                    args = received.ToArray();

                    // Disconnect frees the single connection slot so the next wait can accept
                    // another client.
                    pipeServer.Disconnect();
                    ListenForArguments();
                }
            }
            catch
            {
                Dispose();
            }

            // Raised outside the try, so an exception from a handler is not taken for a read failure
            // and does not dispose the pipe, which is already listening again.
            var handler = ReceiveArgumentsCompleted;
            if (args != null && handler != null)
            {
                handler(this, new ReceiveArgumentsCompletedEventArgs(args));
            }
        }
    }
}
