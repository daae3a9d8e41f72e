using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using static CommonClassLibrary.CommonClass;

namespace CommonUtilsClassLibrary
{
    /// <summary>
    /// Conversions shared by the links and the file converters, and, as an instance, the writer
    /// of one message view (DisplayWindow).
    /// </summary>
    public class CommonUtilsClass
    {
        /// <summary>Time stamp layout of every logged and displayed line.</summary>
        public const string TimeStampFormat = "{0:MM/dd/yyyy HH:mm:ss.fff}";

        /// <summary>A view keeps at most this many characters; the oldest half goes first.</summary>
        private const int MAX_DISPLAY_LENGTH = 200000;

        /// <summary>The view this instance writes to.</summary>
        public MyRichTextBox DisplayWindow = null;

        /// <summary>While true, DisplayData drops what it is given.</summary>
        public bool viewPause = false;

        /// <summary>
        /// A GP2 log line: time stamp, tab, the source number in brackets, tab, the message, for
        /// example "06/01/2012 10:11:12.123\t(0)\tA0 A2 00 02 12 01 00 13 B0 B3". Text that already
        /// starts with its time stamp is a GP2 line already and comes back unchanged.
        /// </summary>
        public static string LogToGP2(string message, string timeStamp, long source)
        {
            if (message == null)
                message = string.Empty;
            if (!string.IsNullOrEmpty(timeStamp) && message.StartsWith(timeStamp, StringComparison.Ordinal))
                return message;
            return string.Format(CultureInfo.InvariantCulture, "{0}\t({1})\t{2}", timeStamp, source, message);
        }

        /// <summary>
        /// The GP2 line of a message stamped with the current time.
        /// </summary>
        public static string LogToGP2(string message, int source)
        {
            return LogToGP2(message, string.Format(CultureInfo.InvariantCulture, TimeStampFormat, DateTime.Now), source);
        }

        /// <summary>
        /// Bytes as upper case hex pairs separated by one space, e.g. "A0 A2 00 02".
        /// </summary>
        public static string ByteToHex(byte[] comByte)
        {
            if (comByte == null)
                return string.Empty;
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            for (int i = 0; i < comByte.Length; i++)
            {
                if (i > 0)
                    builder.Append(' ');
                builder.Append(comByte[i].ToString("X2", CultureInfo.InvariantCulture));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Hex text to bytes. Spaces, tabs and line breaks between the digits are skipped, so
        /// "A0 A2 00 02" and "A0A20002" give the same bytes. Odd digit counts and non-hex
        /// characters throw a FormatException.
        /// </summary>
        public static byte[] HexToByte(string msg)
        {
            if (msg == null)
                return new byte[0];
            StringBuilder digits = new StringBuilder(msg.Length);
            foreach (char c in msg)
            {
                if (!char.IsWhiteSpace(c))
                    digits.Append(c);
            }
            if (digits.Length % 2 != 0)
                throw new FormatException("Hex string has an odd number of digits: " + msg);
            byte[] comBuffer = new byte[digits.Length / 2];
            for (int i = 0; i < comBuffer.Length; i++)
            {
                comBuffer[i] = Convert.ToByte(digits.ToString(i * 2, 2), 16);
            }
            return comBuffer;
        }

        /// <summary>
        /// Text to the bytes sent for it on a text link, one byte a character.
        /// </summary>
        public static byte[] StrToByteArray(string str)
        {
            if (str == null)
                return new byte[0];
            return Encoding.ASCII.GetBytes(str);
        }

        /// <summary>
        /// Message 64,4 carries text as byte fields after its ids. Given its decoded line
        /// ("64,4,72,105,..."), returns ", " and that text, stopping at the first zero byte; a line
        /// that holds no such bytes gives an empty string.
        /// </summary>
        public static string decode64Message(string msg)
        {
            if (string.IsNullOrEmpty(msg))
                return string.Empty;
            string[] fields = msg.Split(',');
            StringBuilder text = new StringBuilder();
            for (int i = 2; i < fields.Length; i++)
            {
                byte b;
                if (!byte.TryParse(fields[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out b) || b == 0)
                    break;
                text.Append((char)b);
            }
            if (text.Length == 0)
                return string.Empty;
            return ", " + text.ToString();
        }

        /// <summary>
        /// Appends one line to DisplayWindow in the colour of its type, unless the view is paused
        /// or has no window. Safe to call from any thread.
        /// </summary>
        public void DisplayData(MessageType type, string msg)
        {
            MyRichTextBox window = DisplayWindow;
            if (viewPause || window == null || window.IsDisposed || msg == null)
                return;
            if (window.InvokeRequired)
            {
                try
                {
                    window.BeginInvoke((MethodInvoker)delegate { appendLine(window, type, msg); });
                }
                catch (InvalidOperationException)
                {
                    // The window is closing or has no handle yet; the line is dropped.
                }
                return;
            }
            appendLine(window, type, msg);
        }

        private static void appendLine(MyRichTextBox window, MessageType type, string msg)
        {
            if (window.IsDisposed)
                return;
            if (window.TextLength > MAX_DISPLAY_LENGTH)
            {
                bool readOnly = window.ReadOnly;
                window.ReadOnly = false;
                window.Select(0, window.TextLength / 2);
                window.SelectedText = string.Empty;
                window.ReadOnly = readOnly;
            }
            window.SelectionStart = window.TextLength;
            window.SelectionLength = 0;
            window.SelectionColor = colorOf(type);
            window.AppendText(msg + "\r\n");
            window.ScrollToCaret();
        }

        private static Color colorOf(MessageType type)
        {
            switch (type)
            {
                case MessageType.Error:
                case MessageType.Red:
                    return Color.Red;
                case MessageType.Response:
                    return Color.Blue;
                case MessageType.Tx:
                case MessageType.Input:
                case MessageType.IO:
                    return Color.Green;
                case MessageType.Debug:
                case MessageType.Info:
                case MessageType.App:
                    return Color.DarkMagenta;
                default:
                    return Color.Black;
            }
        }
    }
}
