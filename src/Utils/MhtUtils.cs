/*
 * Packs an HTML body into a multipart/related MHT file and unpacks one back into HTML plus files
 * on disk. Writing points each img src that names an existing local file at a short part name, and
 * adds that file as a base64 part after the HTML part. Reading splits the file on its boundary,
 * decodes each part by its transfer encoding, and writes each non-HTML part that has a
 * Content-Location or Content-ID into a fresh folder. It then points the HTML at those files
 * through file URIs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PELDEBEX.Utils.Mail
{
    /// <summary>Writes an HTML body with its local images into an MHT (MIME HTML) file and reads it back.</summary>
    public static class MhtUtils
    {
        /// <summary>
        /// Turns file bytes into a string and back one char per byte, so base64 and raw part bodies
        /// come through the text parsing intact.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        /// <summary>
        /// Group 1 is everything up to and including the opening quote, group 2 the src value, and
        /// group 3 the closing quote; only group 2 is swapped.
        /// </summary>
        private static readonly Regex ImageSource = new Regex(@"(<img\b[^>]*?\bsrc\s*=\s*[""'])([^""']+)([""'])", RegexOptions.IgnoreCase);

        public static string ConvertHtmlBodyToMhtFile(string htmlBody, string folder)
        {
            // Null or empty input gives null and writes no file.
            if (string.IsNullOrEmpty(htmlBody)) return null;
            var images = new List<KeyValuePair<string, string>>();
            string html = ImageSource.Replace(htmlBody, match =>
            {
                string path = LocalPath(match.Groups[2].Value);
                // Remote, relative or missing sources stay as they are and get no part.
                if (path == null) return match.Value;
                // Names follow match order; e.g. a second local image C:\pics\a.PNG becomes
                // image2.PNG, and the same name is written as that part's Content-Location.
                string location = "image" + (images.Count + 1) + Path.GetExtension(path);
                images.Add(new KeyValuePair<string, string>(location, path));
                return match.Groups[1].Value + location + match.Groups[3].Value;
            });

            string boundary = "----=_NextPart_" + Guid.NewGuid().ToString("N");
            var mht = new StringBuilder();
            mht.Append("MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"" + boundary + "\"; type=\"text/html\"\r\n\r\n");
            AppendPart(mht, boundary, "text/html; charset=\"utf-8\"", null, Encoding.UTF8.GetBytes(html));
            foreach (var image in images)
            {
                // The MIME subtype comes from the extension, e.g. .JPG gives image/jpg.
                AppendPart(mht, boundary, "image/" + Path.GetExtension(image.Value).TrimStart('.').ToLowerInvariant(), image.Key, File.ReadAllBytes(image.Value));
            }

            mht.Append("--" + boundary + "--\r\n");
            Directory.CreateDirectory(folder);
            string mhtFilePath = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".mht");
            File.WriteAllText(mhtFilePath, mht.ToString(), Encoding.ASCII);
            return mhtFilePath;
        }

        public static string GetHtmlBodyFromMhtFile(string mhtFilePath, string tempPath)
        {
            // A missing file gives null rather than an exception.
            if (!File.Exists(mhtFilePath)) return null;
            List<Dictionary<string, string>> headers;
            List<byte[]> bodies;
            ReadParts(Latin1.GetString(File.ReadAllBytes(mhtFilePath)), out headers, out bodies);
            // The first part whose Content-Type starts with text/html is the document; without
            // one, the result is null.
            int htmlIndex = headers.FindIndex(h => Header(h, "Content-Type").StartsWith("text/html", StringComparison.OrdinalIgnoreCase));
            if (htmlIndex < 0) return null;
            // Charset defaults to utf-8 when the header names none; an unknown name makes
            // GetEncoding throw.
            string charset = Parameter(Header(headers[htmlIndex], "Content-Type"), "charset") ?? "utf-8";
            string html = Encoding.GetEncoding(charset).GetString(bodies[htmlIndex]);

            // A new folder per call, created only once a resource part turns up.
            string folder = Path.Combine(tempPath, Guid.NewGuid().ToString("N"));
            for (int i = 0; i < headers.Count; i++)
            {
                string location = Header(headers[i], "Content-Location");
                string contentId = Header(headers[i], "Content-ID").Trim('<', '>');
                if (i == htmlIndex || (location.Length == 0 && contentId.Length == 0)) continue;
                Directory.CreateDirectory(folder);
                string name = location.Length > 0 ? location.Split('/', '\\').Last() : "part" + i;
                string path = Path.Combine(folder, string.Concat(name.Split(Path.GetInvalidFileNameChars())));
                File.WriteAllBytes(path, bodies[i]);
                // Content-Location and "cid:" references are replaced by plain string replacement,
                // so every occurrence anywhere in the HTML text changes.
                string uri = new Uri(path).AbsoluteUri;
                if (location.Length > 0) html = html.Replace(location, uri);
                if (contentId.Length > 0) html = html.Replace("cid:" + contentId, uri);
            }

            return html;
        }

        public static string ConvertMhtFileToHtmlFile(string mhtFilePath, string tempPath)
        {
            string html = GetHtmlBodyFromMhtFile(mhtFilePath, tempPath);
            if (html == null) return null;
            Directory.CreateDirectory(tempPath);
            // E.g. C:\in\mail.mht gives mail.htm directly in tempPath, overwriting any file of
            // that name.
            string htmlFilePath = Path.Combine(tempPath, Path.GetFileNameWithoutExtension(mhtFilePath) + ".htm");
            File.WriteAllText(htmlFilePath, html, Encoding.UTF8);
            return htmlFilePath;
        }

        private static string LocalPath(string source)
        {
            Uri uri;
            if (!Uri.TryCreate(source, UriKind.Absolute, out uri) || !uri.IsFile) return null;
            return File.Exists(uri.LocalPath) ? uri.LocalPath : null;
        }

        private static void AppendPart(StringBuilder mht, string boundary, string contentType, string location, byte[] body)
        {
            // Every part is base64, with line breaks inserted every 76 chars, and a blank line
            // follows the body before the next boundary.
            mht.Append("--" + boundary + "\r\nContent-Type: " + contentType + "\r\nContent-Transfer-Encoding: base64\r\n");
            if (location != null) mht.Append("Content-Location: " + location + "\r\n");
            mht.Append("\r\n" + Convert.ToBase64String(body, Base64FormattingOptions.InsertLineBreaks) + "\r\n\r\n");
        }

        private static void ReadParts(string text, out List<Dictionary<string, string>> headers, out List<byte[]> bodies)
        {
            headers = new List<Dictionary<string, string>>();
            bodies = new List<byte[]>();
            string body;
            var top = ReadHeaders(text, out body);
            // Without a boundary, the whole text, top headers included, is read as a single part.
            string boundary = Parameter(Header(top, "Content-Type"), "boundary");
            IEnumerable<string> parts = boundary == null
                ? new[] { text }
                : text.Split(new[] { "--" + boundary }, StringSplitOptions.None).Skip(1).TakeWhile(part => !part.StartsWith("--"));
            foreach (string part in parts)
            {
                // Line breaks left after the boundary line are trimmed, so header parsing starts
                // at the first header.
                var partHeaders = ReadHeaders(part.TrimStart('\r', '\n'), out body);
                string encoding = Header(partHeaders, "Content-Transfer-Encoding").ToLowerInvariant();
                headers.Add(partHeaders);
                // All whitespace, including the line breaks base64 output carries, is removed
                // before decoding.
                bodies.Add(encoding == "base64" ? Convert.FromBase64String(Regex.Replace(body, @"\s", string.Empty))
                    : encoding == "quoted-printable" ? DecodeQuotedPrintable(body.TrimEnd('\r', '\n'))
                    : Latin1.GetBytes(body.TrimEnd('\r', '\n')));
            }
        }

        private static Dictionary<string, string> ReadHeaders(string part, out string body)
        {
            // The first blank line, with CRLF or LF endings, divides headers from body; with none,
            // everything is headers and the body is empty.
            Match end = Regex.Match(part, @"\r?\n\r?\n");
            string head = end.Success ? part.Substring(0, end.Index) : part;
            body = end.Success ? part.Substring(end.Index + end.Length) : string.Empty;
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Folded continuation lines are joined with a space before splitting; a later
            // duplicate header overwrites an earlier one, and lookups ignore case.
            foreach (string line in Regex.Replace(head, @"\r?\n[ \t]+", " ").Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }

            return headers;
        }

        private static string Header(Dictionary<string, string> headers, string name)
        {
            string value;
            // A missing header reads as an empty string, so callers can use string methods on it
            // without null checks.
            return headers.TryGetValue(name, out value) ? value : string.Empty;
        }

        private static string Parameter(string header, string name)
        {
            // Matches name=value or name="value", e.g. boundary="abc" gives abc; it returns null
            // when the parameter is absent.
            Match match = Regex.Match(header, @"\b" + name + @"\s*=\s*(""([^""]*)""|([^;\s]+))", RegexOptions.IgnoreCase);
            return match.Success ? (match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value) : null;
        }

        private static byte[] DecodeQuotedPrintable(string body)
        {
            var bytes = new List<byte>();
            for (int i = 0; i < body.Length; i++)
            {
                if (body[i] != '=')
                {
                    // Ordinary characters are copied as their low byte.
                    bytes.Add((byte)body[i]);
                }
                else if (i + 2 < body.Length && Uri.IsHexDigit(body[i + 1]) && Uri.IsHexDigit(body[i + 2]))
                {
                    // An = followed by two hex digits becomes that byte, e.g. =3D gives 61.
                    bytes.Add(Convert.ToByte(body.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    while (i + 1 < body.Length && (body[i + 1] == '\r' || body[i + 1] == '\n')) i++;
                }
            }

            return bytes.ToArray();
        }
    }
}
