using System;
using System.Security.Cryptography;
using System.Text;

namespace ZalsaRen.Integration.Sanction.GuidUtils
{
    public class TextToGuidConverter : ITextToGuidConverter
    {
        /// <summary>
        /// Parses GUID text; any other text throws.
        /// </summary>
        public Guid ConvertTextGuidToGuid(string textGuid)
        {
            return new Guid(textGuid);
        }

        /// <summary>
        /// Maps any text to a Guid through its MD5 hash, so the same text always gives the same
        /// Guid.
        /// </summary>
        public Guid ConvertToGuid(string text)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }
    }
}
