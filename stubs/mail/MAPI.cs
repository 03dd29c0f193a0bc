// Stand-in for the Simple MAPI mail client (mail.dll, class mail.MAPI): instead of opening the mail
// program's send window, it writes the message with its attachments as an unsent .eml file into
// Documents\BELROVIK\BRIRIMEX\Outbox, where any mail program can open and send it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace mail
{
    public class MAPI
    {
        readonly List<string> to = new List<string>();
        readonly List<string> files = new List<string>();

        static readonly string Outbox = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BELROVIK", "BRIRIMEX", "Outbox");

        /// <summary>One message with one attachment (the call order.send() finds by reflection).</summary>
        public static void Attachmail(string file, string to, string subject, string body)
        {
            var m = new MAPI();
            m.AddAttachment(file);
            m.AddRecipientTo(to);
            m.SendMailPopup(subject, body);
        }

        public void AddAttachment(string file) { files.Add(file); }

        public void AddRecipientTo(string address) { to.Add(address); }

        /// <summary>Writes the message as an .eml file into the outbox.</summary>
        public void SendMailPopup(string subject, string body)
        {
            const string b = "=_mapi_boundary";
            var s = new StringBuilder();
            s.Append("To: " + string.Join(", ", to) + "\r\nSubject: " + Word(subject) + "\r\nDate: " + DateTime.UtcNow.ToString("r") + "\r\n");
            s.Append("X-Unsent: 1\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"" + b + "\"\r\n\r\n");
            s.Append(Part(b, "text/plain; charset=utf-8", null, Encoding.UTF8.GetBytes(body)));
            foreach (string f in files)
            {
                string path = f.Replace('\\', Path.DirectorySeparatorChar);
                string name = Path.GetFileName(path);
                s.Append(Part(b, "application/octet-stream; name=\"" + name + "\"", "attachment; filename=\"" + name + "\"", File.ReadAllBytes(path)));
            }
            s.Append("--" + b + "--\r\n");
            Directory.CreateDirectory(Outbox);
            string eml = Path.Combine(Outbox, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".eml");
            File.WriteAllText(eml, s.ToString(), Encoding.ASCII);
        }

        static string Word(string text) { return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "?="; }

        static string Part(string boundary, string type, string disposition, byte[] content)
        {
            return "--" + boundary + "\r\nContent-Type: " + type + "\r\n" + (disposition == null ? "" : "Content-Disposition: " + disposition + "\r\n")
                + "Content-Transfer-Encoding: base64\r\n\r\n" + Convert.ToBase64String(content, Base64FormattingOptions.InsertLineBreaks) + "\r\n";
        }
    }
}
