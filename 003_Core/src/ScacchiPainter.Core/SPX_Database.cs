/*
 * Validates ScacchiPainter database XML against a schema embedded in the assembly and checks its
 * version. Also converts text to and from Base64 for storage: encoding writes UTF-8 bytes, and
 * decoding accepts both UTF-8 and older data with one byte per character.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ScacchiPainter.Core
{
    public static class SPX_Database
    {

        /// <summary>
        /// Validation replays the document through a schema-validating reader. No validation
        /// handler is registered, so the first schema error throws and an invalid document never
        /// reaches the version check.
        /// </summary>
        public static bool CheckXMLDocument(System.Xml.Linq.XDocument XDoc)
        {
            using System.IO.Stream schema = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ScacchiPainter.Core.ScacchiPainter.xsd");
            using System.Xml.XmlReader xsd = System.Xml.XmlReader.Create(schema);
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            settings.Schemas.Add(null, xsd);
            settings.ValidationType = System.Xml.ValidationType.Schema;
            using System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(XDoc.ToString()), settings);
            try
            {
                // Reading every node to the end is what validates them, so the loop needs no body.
                while (reader.Read())
                {
                }
            }
            catch (Exception)
            {
                throw;
            }

            // A malformed version string makes the Version constructor throw instead of returning
            // false.
            var version = new Version((string)XDoc.Element("ScacchiPainterDatabase").Attribute("version") ?? "0.1.0.3");    // senza versione: come DatabasePositions._version
            List<Version> SupportedVersions = new List<Version> { new Version(0, 1, 0, 0), new Version(0, 1, 0, 1), new Version(0, 1, 0, 2),
                                                                  new Version(0, 1, 0, 3) };
            if (SupportedVersions.Contains(version))
                return true;
            else return false;
        }
        public static string ConvertToBase64String(string text)
        {
            //convert the string to byte array (UTF-8: i caratteri oltre Latin-1 non perdono i bit alti)
            byte[] byteArray = Encoding.UTF8.GetBytes(text);
            //convert the byte array to base64 string
            return Convert.ToBase64String(byteArray, 0, byteArray.Length);
        }

        /// <summary>
        /// Strict UTF-8 decoding throws DecoderFallbackException, an ArgumentException, on invalid
        /// sequences. The fallback then maps each byte to the char with the same code, e.g. a lone
        /// 0xE9 byte becomes 'é'.
        /// </summary>
        public static string ConvertFromBase64String(string text)
        {
            byte[] theByteArray = Convert.FromBase64String(text);
            try
            {
                return new UTF8Encoding(false, true).GetString(theByteArray);
            }
            catch (ArgumentException)
            {
                // non è UTF-8: file scritto prima, un byte per carattere (Latin-1)
            }
            StringBuilder sb = new StringBuilder();
            foreach (byte theByte in theByteArray)
            {
                sb.Append((char)theByte);
            }
            return sb.ToString();
        }
    }
}
