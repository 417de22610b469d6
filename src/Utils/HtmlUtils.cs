/*
 * Pulls the inner HTML out of a document's body, and splices fragments in just after the opening
 * body tag or just before the closing one. The html and body tags inside a fragment are stripped
 * first, so merging one whole document into another still leaves the target with its own single
 * body.
 */
using System.Text.RegularExpressions;

namespace PELDEBEX.Utils.Common
{
    /// <summary>Takes the body out of an HTML document and adds HTML at the start or the end of a body.</summary>
    public static class HtmlUtils
    {
        private static readonly Regex BodyStart = new Regex(@"<body\b[^>]*>", RegexOptions.IgnoreCase);
        /// <summary>
        /// RightToLeft makes Match find the last closing body tag in the text instead of the first.
        /// </summary>
        private static readonly Regex BodyEnd = new Regex(@"</body\s*>", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
        private static readonly Regex DocumentTags = new Regex(@"</?(html|body)\b[^>]*>", RegexOptions.IgnoreCase);

        public static string GetBodyInnerHtml(string html)
        {
            if (html == null) return null;
            Match start = BodyStart.Match(html);
            if (!start.Success) return html;
            int from = start.Index + start.Length;
            Match end = BodyEnd.Match(html);
            // If there is no closing tag, or it lies before the opening one, the rest of the
            // string is taken; e.g. "<body class=x>hi</body>" gives "hi".
            return html.Substring(from, (end.Success && end.Index >= from ? end.Index : html.Length) - from);
        }

        public static string AppendHtml(string html, string separator, string appendedHtml)
        {
            // A null document becomes an empty one, so the fragment still lands inside a body.
            html ??= "<html><body></body></html>";
            Match end = BodyEnd.Match(html);
            return html.Insert(end.Success ? end.Index : html.Length, separator + DocumentTags.Replace(appendedHtml ?? string.Empty, string.Empty));
        }

        public static string InsertHtml(string html, string separator, string insertedHtml)
        {
            html ??= "<html><body></body></html>";
            Match start = BodyStart.Match(html);
            return html.Insert(start.Success ? start.Index + start.Length : 0, DocumentTags.Replace(insertedHtml ?? string.Empty, string.Empty) + separator);
        }
    }
}
