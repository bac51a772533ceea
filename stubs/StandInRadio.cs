// Stand-in for the radio itself (not a library): a plain in-process radio behind ProUSB that
// answers the protocol as the program's RadioUsbLink speaks it. It is no rebuild of a radio's
// firmware: it keeps what is written to it and sends it back on a read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using BFDX.Cryptography;

namespace BFDX.IO.USB
{
    /// <summary>
    /// The radio. Status bytes travel raw (ACK 6, NAK 21, EOT 4, 'N' 78); everything else is AES
    /// encrypted with key MD5(ASCII(password)) and the IV the program takes from its string
    /// table (token "ID1570237401" read as base64). Frames are
    /// [2][command][payload length, word][payload][sum of the payload bytes][3], words
    /// little-endian; a section is [option][format code][record count, word][records].
    /// Host to radio: a text (identify/status tag) -> ACK; 'R' {1,0} -> the model record;
    /// 'R' {2,0} -> the name; 'R' {} -> every section as 'D' frames, one per host ACK, then EOT;
    /// 'W' section -> kept, ACK; 'W' password section -> new password, ACK; a 4-byte size then
    /// chunks [length, word][bytes] -> ACK each (the first after the erase time), kept whole.
    /// A message it cannot decrypt (wrong password) or does not know gets NAK.
    /// </summary>
    public class StandInRadio
    {
        private const byte Eot = 4, Ack = 6, Nak = 21, Read = 0x52, Write = 0x57, Data = 0x44, End = 0x4E;
        /// <summary>The program's option bytes (its OptionType) of the password and identity sections.</summary>
        private const byte PasswordOption = 1, IdentityOption = 7;
        /// <summary>How long a receive waits for a reply on its way, in ms.</summary>
        private const int ReplyTimeout = 1000;
        private static readonly object guard = new object();
        private static StandInRadio current;

        private readonly AESsvr cipher = new AESsvr();
        private readonly List<KeyValuePair<DateTime, byte[]>> replies = new List<KeyValuePair<DateTime, byte[]>>();
        private readonly HashSet<byte> written = new HashSet<byte>();
        private Queue<byte[]> reading;
        private byte[] upload;
        private int uploaded;

        public StandInRadio(string model, int bandLow, int bandHigh, Version version, string name, string password)
        {
            Model = model;
            BandLow = bandLow;
            BandHigh = bandHigh;
            Version = version;
            Name = name;
            Connected = true;
            EraseTime = 200;
            Sections = new List<byte[]>();
            Uploads = new List<byte[]>();
            cipher.IV = Convert.FromBase64String("ID1570237401");
            SetPassword(password);
        }

        /// <summary>
        /// The radio of this process; the first use makes a fresh one from RADIO_STANDIN_MODEL (a
        /// catalog model's code with its last two characters the radio's function code, as the
        /// program composes it, default "DY41U 03": GPS and record) and RADIO_STANDIN_PASSWORD (default empty),
        /// with band 400-480 (the first band of the catalog's listed models), version 1.0.0.0 and
        /// name "RADIO".
        /// </summary>
        public static StandInRadio Current
        {
            get
            {
                lock (guard)
                {
                    return current ?? (current = Fresh());
                }
            }
            set
            {
                lock (guard)
                {
                    current = value;
                }
            }
        }

        /// <summary>Replaces the radio of this process by a fresh one and returns it.</summary>
        public static StandInRadio Reset()
        {
            Current = Fresh();
            return Current;
        }

        private static StandInRadio Fresh()
        {
            string model = Environment.GetEnvironmentVariable("RADIO_STANDIN_MODEL");
            string password = Environment.GetEnvironmentVariable("RADIO_STANDIN_PASSWORD");
            return new StandInRadio(string.IsNullOrEmpty(model) ? "DY41U 03" : model, 400, 480, new Version(1, 0, 0, 0), "RADIO", password ?? string.Empty);
        }

        /// <summary>The model code it reports (8 ASCII characters are sent).</summary>
        public string Model { get; set; }

        public int BandLow { get; set; }

        public int BandHigh { get; set; }

        public Version Version { get; set; }

        /// <summary>The name it reports (8 characters are sent).</summary>
        public string Name { get; set; }

        public string Password { get; private set; }

        /// <summary>Whether the radio is plugged in.</summary>
        public bool Connected { get; set; }

        /// <summary>How long the memory erase before the first upload chunk takes, in ms.</summary>
        public int EraseTime { get; set; }

        /// <summary>The sections as written ([option][code][count][records]), in the order of their first write.</summary>
        public List<byte[]> Sections { get; private set; }

        /// <summary>Every upload received whole, in order.</summary>
        public List<byte[]> Uploads { get; private set; }

        /// <summary>The sections written with the given option byte.</summary>
        public List<byte[]> GetSection(byte option)
        {
            lock (this)
            {
                return Sections.Where(s => s[0] == option).ToList();
            }
        }

        private void SetPassword(string password)
        {
            Password = password;
            using (MD5 md5 = MD5.Create())
            {
                cipher.Key = md5.ComputeHash(Encoding.ASCII.GetBytes(password));
            }
        }

        /// <summary>Takes one message from the host and queues the replies.</summary>
        internal void Take(byte[] message)
        {
            lock (this)
            {
                if (message.Length == 1)
                {
                    TakeStatus(message[0]);
                    return;
                }
                byte[] plain;
                try
                {
                    plain = cipher.Decrypt(message);
                }
                catch (CryptographicException)
                {
                    Send(Nak);
                    return;
                }
                if (upload != null)
                {
                    TakeChunk(plain);
                }
                else if (IsFrame(plain))
                {
                    TakeFrame(plain[1], plain.Skip(4).Take(plain.Length - 6).ToArray());
                }
                else if (plain.Length == 4)
                {
                    int size = BitConverter.ToInt32(plain, 0);
                    upload = size > 0 ? new byte[size] : null;
                    uploaded = 0;
                    Send(size > 0 ? Ack : Nak);
                }
                else if (plain.All(c => c >= 32 && c < 127))
                {
                    // A command tag: a new session starts.
                    reading = null;
                    written.Clear();
                    Send(Ack);
                }
                else
                {
                    Send(Nak);
                }
            }
        }

        private void TakeStatus(byte status)
        {
            if (status == Ack && reading != null)
            {
                SendNextSection();
            }
            else if (status == Nak || status == Eot)
            {
                // The host ends the session (EOT) or breaks it off (NAK).
                reading = null;
                upload = null;
                written.Clear();
            }
            else if (status == End)
            {
                Send(Ack);
            }
        }

        private void TakeFrame(byte command, byte[] payload)
        {
            if (command == Read && payload.Length == 0)
            {
                byte[] identity = new byte[20];
                identity[0] = IdentityOption;
                identity[2] = 1;
                Encoding.Unicode.GetBytes(Name.Length > 8 ? Name.Substring(0, 8) : Name).CopyTo(identity, 4);
                reading = new Queue<byte[]>(new[] { identity }.Concat(Sections));
                SendNextSection();
            }
            else if (command == Read && payload.Length == 2 && payload[0] == 1)
            {
                byte[] record = new byte[16];
                Encoding.ASCII.GetBytes(Model.PadRight(8).Substring(0, 8)).CopyTo(record, 0);
                BitConverter.GetBytes((short)BandLow).CopyTo(record, 8);
                BitConverter.GetBytes((short)BandHigh).CopyTo(record, 10);
                record[12] = (byte)Math.Max(0, Version.Major);
                record[13] = (byte)Math.Max(0, Version.Minor);
                record[14] = (byte)Math.Max(0, Version.Build);
                record[15] = (byte)Math.Max(0, Version.Revision);
                SendReply(1, record);
            }
            else if (command == Read && payload.Length == 2 && payload[0] == 2)
            {
                byte[] name = Enumerable.Repeat((byte)0xFF, 160).ToArray();
                Encoding.ASCII.GetBytes(Name.Length > 8 ? Name.Substring(0, 8) : Name).CopyTo(name, 0);
                SendReply(2, name);
            }
            else if (command == Write && payload.Length >= 4 && payload[0] == PasswordOption)
            {
                Send(Ack);
                // The password's ASCII bytes, ended by a zero or an erased (0xFF) byte.
                SetPassword(Encoding.ASCII.GetString(payload.Skip(4).TakeWhile(b => b != 0 && b != 0xFF).ToArray()));
            }
            else if (command == Write && payload.Length >= 4)
            {
                // A section written again in a session replaces the one kept from before.
                if (written.Add(payload[0]))
                {
                    Sections.RemoveAll(s => s[0] == payload[0]);
                }
                Sections.Add(payload);
                Send(Ack);
            }
            else
            {
                Send(Nak);
            }
        }

        private void TakeChunk(byte[] plain)
        {
            int count = plain.Length >= 2 ? BitConverter.ToInt16(plain, 0) : 0;
            if (count <= 0 || count > 1008 || plain.Length != count + 2 || uploaded + count > upload.Length)
            {
                upload = null;
                Send(Nak);
                return;
            }
            // The memory is erased before the first chunk is stored.
            int delay = uploaded == 0 ? EraseTime : 0;
            Array.Copy(plain, 2, upload, uploaded, count);
            uploaded += count;
            if (uploaded == upload.Length)
            {
                Uploads.Add(upload);
                upload = null;
            }
            Send(new[] { Ack }, delay);
        }

        private void SendNextSection()
        {
            if (reading.Count > 0)
            {
                Send(cipher.Encrypt(Frame(Data, reading.Dequeue())), 0);
            }
            else
            {
                reading = null;
                Send(Eot);
            }
        }

        /// <summary>Answers an 'R' request: a 'D' frame whose data starts at byte 8.</summary>
        private void SendReply(byte request, byte[] data)
        {
            byte[] payload = new byte[data.Length + 4];
            payload[0] = request;
            payload[2] = 1;
            data.CopyTo(payload, 4);
            Send(cipher.Encrypt(Frame(Data, payload)), 0);
        }

        private static byte[] Frame(byte command, byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 6];
            frame[0] = 2;
            frame[1] = command;
            BitConverter.GetBytes((short)payload.Length).CopyTo(frame, 2);
            payload.CopyTo(frame, 4);
            frame[frame.Length - 2] = (byte)payload.Sum(b => b);
            frame[frame.Length - 1] = 3;
            return frame;
        }

        private static bool IsFrame(byte[] plain)
        {
            return plain.Length >= 6 && plain[0] == 2 && plain[plain.Length - 1] == 3 &&
                BitConverter.ToUInt16(plain, 2) + 6 == plain.Length &&
                plain[plain.Length - 2] == (byte)plain.Skip(4).Take(plain.Length - 6).Sum(b => b);
        }

        private void Send(byte status)
        {
            Send(new[] { status }, 0);
        }

        private void Send(byte[] message, int delay)
        {
            replies.Add(new KeyValuePair<DateTime, byte[]>(DateTime.Now.AddMilliseconds(delay), message));
            Monitor.PulseAll(this);
        }

        internal void ClearReplies()
        {
            lock (this)
            {
                replies.Clear();
            }
        }

        /// <summary>Gives count bytes of what it has sent (a whole message for count -1), or null when nothing comes in time.</summary>
        internal byte[] Give(int count)
        {
            lock (this)
            {
                MemoryStream taken = new MemoryStream();
                DateTime limit = DateTime.Now.AddMilliseconds(ReplyTimeout);
                while (count < 0 ? taken.Length == 0 : taken.Length < count)
                {
                    // Wait for a reply on its way, as long as the timeout allows.
                    while (replies.Count > 0 && replies[0].Key > DateTime.Now && DateTime.Now < limit)
                    {
                        DateTime until = replies[0].Key < limit ? replies[0].Key : limit;
                        Monitor.Wait(this, TimeSpan.FromTicks(Math.Max(0, (until - DateTime.Now).Ticks)));
                    }
                    if (replies.Count == 0 || replies[0].Key > DateTime.Now)
                    {
                        return null;
                    }
                    byte[] message = replies[0].Value;
                    int n = count < 0 ? message.Length : Math.Min(message.Length, count - (int)taken.Length);
                    taken.Write(message, 0, n);
                    replies.RemoveAt(0);
                    if (n < message.Length)
                    {
                        replies.Insert(0, new KeyValuePair<DateTime, byte[]>(DateTime.Now, message.Skip(n).ToArray()));
                    }
                }
                return taken.ToArray();
            }
        }
    }
}
