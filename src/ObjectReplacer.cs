/*
 * Swaps embedded objects and media inside a Word package for dummy files and puts the originals
 * back on unscramble. While scrambling, ReplacePart copies each part's original bytes into
 * Replacements, keyed by the part URI, before overwriting it; SaveExtraData writes that dictionary
 * to a stream. LoadExtraData must read it back before ReplacePart runs in decrypt mode, or every
 * part reports its hidden data missing. ReplacePart returns null on success and a message for the
 * user otherwise.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Runtime.Serialization.Formatters.Binary;

namespace Scrambler
{
    internal class ObjectReplacer
    {
        private string Password;
        private bool Decrypt;
        private string DataDir;
        /// <summary>
        /// Maps a part URI such as /word/media/image1.png to that part's original bytes.
        /// </summary>
        private Dictionary<string, byte[]> Replacements = new Dictionary<string, byte[]>();

        public ObjectReplacer(string dataDir, string password, bool decrypt)
        {
            Decrypt = decrypt;
            Password = password;
            DataDir = dataDir;
            if (Password != null)
            {
                Replacements = new Dictionary<string, byte[]>();
            }
        }

        public string ReplacePart(PackagePart pp)
        {
            string uri = pp.Uri.ToString();
            // Only parts under /word/embeddings or /word/media are handled; any other part is left
            // as it is and reported.
            if(!(uri.StartsWith("/word/embeddings") || uri.StartsWith("/word/media")))
            {
                return string.Format("The part \"{0}\" was not scrambled because I don't know what it is", uri);
            }

            if (Decrypt)
            {
                if (!Replacements.ContainsKey(uri))
                {
                    return string.Format("The part \"{0}\" was not restored because the hidden data was missing", uri);
                }
                using (Stream inStream = pp.GetStream(FileMode.Open, FileAccess.Write))
                {
                    byte[] replacement = Replacements[uri];
                    inStream.Write(replacement, 0, replacement.Length);
                    // The restored bytes may be shorter than the dummy now stored in the part, so
                    // the stream is cut at the end of what was written.
                    inStream.SetLength(inStream.Position); // truncate appended data
                }
            }
            else
            {
                string extension = Path.GetExtension(uri);
                // The dummy is chosen by the part's extension, so image1.png needs a file named
                // dummy.png in DataDir.
                string replacementPath =  DataDir + @"\dummy" + extension;
                if (!File.Exists(replacementPath))
                {
                    string filename = Path.GetFileName(uri);
                    return string.Format("The embedded object \"{0}\" was not scrambled because no dummy replacement file could be found.\r\nTo fix this, create a file called dummy{1} in the scrambler program directory", filename, extension);
                }
                using (Stream inStream = pp.GetStream(FileMode.Open, FileAccess.ReadWrite))
                {
                    if (Replacements != null)
                    {
                        using(MemoryStream ms = new MemoryStream())
                        {
                            Scrambler.CopyStream(inStream, ms);
                            Replacements[uri] = ms.ToArray();
                        }
                    }

                    // Copying the original into the buffer left the position at the end, so it is
                    // rewound before the dummy overwrites from byte zero.
                    inStream.Seek(0, SeekOrigin.Begin); // rewind to overwrite first character
                    using(FileStream fs = new FileStream(replacementPath, FileMode.Open, FileAccess.Read))
                    {
                        Scrambler.CopyStream(fs, inStream);
                    }
                    inStream.SetLength(inStream.Position); // truncate appended data
                }
            }

            return null;
        }

        public void SaveExtraData(BinaryFormatter bf, Stream s)
        {
            bf.Serialize(s, Replacements);
        }

        public void LoadExtraData(BinaryFormatter bf, Stream s)
        {
            Replacements = (Dictionary<string, byte[]>)bf.Deserialize(s);
        }
    }
}
