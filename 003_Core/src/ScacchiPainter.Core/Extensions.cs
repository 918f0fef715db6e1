/*
 * Maps each supported file format to its extension and its file-dialog description, and looks
 * formats up from an extension or a file name. SupportedFileTypes builds a new list with one
 * SupportedFileType per enum value, in declaration order. Every lookup and the combined filter
 * string walk that freshly built list. Each SupportedFileType works out its extension, description
 * and filter on demand through the private switch helpers.
 */
using System;
using System.Collections.Generic;

namespace ScacchiPainter.Core
{
    public static class Extensions
    {
        public enum SupportedExtension
        {
            AllFiles,
            ScacchiPainter_1_5,
            ScacchiPainter_2,
            Problemiste
        }

        /// <summary>
        /// Returns the extension with its leading dot, the same form Path.GetExtension gives. A
        /// value outside the enum, such as a cast integer, throws.
        /// </summary>
        private static string GetExtension(SupportedExtension ext)
        {
            switch (ext)
            {
                case SupportedExtension.ScacchiPainter_1_5:
                    return ".sp";
                case SupportedExtension.ScacchiPainter_2:
                    return ".sp2";
                case SupportedExtension.Problemiste:
                    return ".pbm";
                case SupportedExtension.AllFiles:
                    return ".*";
                default:
                    throw new Exception("This Extension is not supported!");
            }

        }
        /// <summary>
        /// Wraps the extension in a readable label, e.g. ScacchiPainter_2 gives "Scacchi Painter
        /// version 2 (*.sp2)". AllFiles and any unknown value fall to the default label.
        /// </summary>
        private static string GetDescriptionForExtension(SupportedExtension ext)
        {
            switch (ext)
            {
                case SupportedExtension.ScacchiPainter_1_5:
                    return "Scacchi Painter up to version 1.5 (*" + GetExtension(ext) + ")";
                case SupportedExtension.ScacchiPainter_2:
                    return "Scacchi Painter version 2 (*" + GetExtension(ext) + ")";
                case SupportedExtension.Problemiste:
                    return "Problemiste (*" + GetExtension(ext) + ")";
                default:
                    return "All Files (*.*)";
            }
        }

        public class SupportedFileType
        { 
            private SupportedExtension _extensiontype;

            public SupportedExtension ExtensionType
            {
                get { return _extensiontype; }
                set { _extensiontype = value; }
            }
            public string Extension
            {
                get { 
                   return GetExtension(_extensiontype);
                }
            }
            public string Description
            {
                get { 
                    return GetDescriptionForExtension(_extensiontype);
                }
            }
            /// <summary>
            /// One description|pattern pair in the form a file dialog expects, e.g. "Problemiste
            /// (*.pbm)|*.pbm".
            /// </summary>
            public string Filter
            {
                get
                {
                    return GetDescriptionForExtension(_extensiontype) + "|*" + GetExtension(_extensiontype);
                }
            }
            public SupportedFileType(SupportedExtension ext)
            {
                _extensiontype = ext;
            }
        }

        public static List<SupportedFileType> SupportedFileTypes()
        {
            List<SupportedFileType> list = new List<SupportedFileType>();
            foreach (SupportedExtension en in Enum.GetValues(typeof(SupportedExtension)))
            {
                list.Add(new SupportedFileType(en));
            }
            return list;
        }

        /// <summary>
        /// The seed pipe and the final Trim leave single separators between pairs and none at
        /// either end, e.g. "All Files (*.*)|*.*|Scacchi Painter up to version 1.5
        /// (*.sp)|*.sp|...", in enum order.
        /// </summary>
        public static string GetFullFilterString()
        {
            string filter = "|";
            foreach(SupportedFileType ext in SupportedFileTypes())
            {
                filter += ext.Filter + "|";
            }
            return filter.Trim('|');
        }


        /// <summary>
        /// The comparison ignores case and surrounding spaces but needs the leading dot, so ".SP2"
        /// matches and "sp2" does not. AllFiles matches only the literal ".*".
        /// </summary>
        public static bool IsExtensionSupported(string ext)
        {
            foreach (SupportedFileType type in SupportedFileTypes())
            { 
                if (type.Extension.Trim().ToLower() == ext.Trim().ToLower())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same matching as IsExtensionSupported and returns null when nothing matches.
        /// </summary>
        public static SupportedFileType GetSupportedFileTypeFromExtension(string ext)
        {
            foreach (SupportedFileType type in SupportedFileTypes())
            {
                if (type.Extension.Trim().ToLower() == ext.Trim().ToLower())
                    return type;
            }
            return null;
        }
        /// <summary>
        /// For a name with no extension, Path.GetExtension gives an empty string, so the result is
        /// null.
        /// </summary>
        public static SupportedFileType GetSupportedFileTypeFromFilename(string filename)
        {
            return GetSupportedFileTypeFromExtension(System.IO.Path.GetExtension(filename));
        }

        


        
    }
}
