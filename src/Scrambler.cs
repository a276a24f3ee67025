/*
 * Copies the input .docx to the output path and rewrites only the copy: the text of every w:t
 * element in each XML part goes through TextReplacer one whitespace-separated piece at a time, and
 * each non-XML part is handed to ObjectReplacer. For a reversible scramble, the replacers' extra
 * data is serialized after all replacements, AES-encrypted under a key derived from the password
 * and a random salt, and stored in a part no relationship points to. Unscrambling reads that part
 * before any replacement so both replacers are loaded, then deletes it. Bad input or a wrong
 * password surfaces as ScramblerException, and the output copy is deleted before it is rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml;

namespace Scrambler
{
    internal class Scrambler
    {
        /// <summary>
        /// Raised for conditions meant to be shown to the user as a message; Scramble catches it
        /// only to remove the output file, then rethrows it unchanged.
        /// </summary>
        public class ScramblerException : Exception
        {
            public ScramblerException(string message) : base(message)
            {
            }
        }

        private const string WordprocessingNamespace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private static readonly Uri DocumentUri = new Uri("/word/document.xml", UriKind.Relative);
        private static readonly Uri HiddenDataUri = new Uri("/scrambler/hidden.bin", UriKind.Relative); // not referenced by any relationship, so word processors ignore it

        /// <summary>
        /// A null password on a scramble writes no hidden data, so the result cannot be unscrambled
        /// later; on an unscramble the password must match the one used to scramble.
        /// </summary>
        public void Scramble(bool decrypt, bool compact, string password, string dataDir, string inputFile, string outputFile)
        {
            // The word list and both replacers are built before the copy is made, so a missing
            // data file throws before any output file exists.
            IList<string> words = File.ReadAllLines(dataDir + @"\words.txt");
            TextReplacer textReplacer = new TextReplacer(words, compact, password, decrypt);
            ObjectReplacer objectReplacer = new ObjectReplacer(dataDir, password, decrypt);
            List<string> messages = new List<string>();

            // Overwrites an existing output file; all later edits happen on this copy, so the
            // input file is only ever read.
            File.Copy(inputFile, outputFile, true);
            try
            {
                using (Package package = OpenPackage(outputFile))
                {
                    if (decrypt)
                    {
                        // Must come before the loop, because the replacers need the saved data to
                        // turn scrambled words and parts back into the originals.
                        LoadHiddenData(package, password, textReplacer, objectReplacer);
                    }

                    foreach (PackagePart part in package.GetParts())
                    {
                        // The hidden part is application/octet-stream, so without this check it
                        // would be passed to ObjectReplacer like a picture.
                        if (part.Uri == HiddenDataUri)
                        {
                            continue;
                        }
                        // Matches both "+xml" types such as the main document and plain
                        // "application/xml"; parts without w:t elements come back unchanged from
                        // ReplaceText.
                        if (part.ContentType.EndsWith("xml"))
                        {
                            ReplaceText(part, textReplacer);
                        }
                        else
                        {
                            // A non-null return is a note for the user; the part is still
                            // processed and the run continues.
                            string message = objectReplacer.ReplacePart(part);
                            if (message != null)
                            {
                                messages.Add(message);
                            }
                        }
                    }

                    // Removing the part leaves the restored package with the same set of parts as
                    // the original.
                    if (decrypt)
                    {
                        package.DeletePart(HiddenDataUri);
                    }
                    else if (password != null)
                    {
                        // Runs after the loop so the saved data covers every replacement made
                        // during this run.
                        SaveHiddenData(package, password, textReplacer, objectReplacer);
                    }
                }
            }
            catch (ScramblerException)
            {
                File.Delete(outputFile); // don't leave a copy of the input behind under the output's name
                throw;
            }

            // Messages are shown only after the package has been closed and saved, separated by
            // blank lines.
            if (messages.Count > 0)
            {
                Form1.Alert(string.Join("\r\n\r\n", messages));
            }
        }

        public static void CopyStream(Stream from, Stream to)
        {
            from.CopyTo(to);
        }

        /// <summary>
        /// A plain zip without /word/document.xml is closed before the throw so the file handle is
        /// released, which lets Scramble delete the output.
        /// </summary>
        private static Package OpenPackage(string file)
        {
            Package package;
            try
            {
                package = Package.Open(file, FileMode.Open, FileAccess.ReadWrite);
            }
            catch (Exception ex) when (ex is IOException || ex is FileFormatException)
            {
                // Keeps the library's own message so the user sees why the open failed.
                throw new ScramblerException("The file could not be read as a Word document (.docx): " + ex.Message);
            }
            if (!package.PartExists(DocumentUri))
            {
                package.Close();
                throw new ScramblerException("The file is not a Word document (.docx)");
            }
            return package;
        }

        // each run of text is cut at whitespace, so that the same pieces come back to be restored
        private static void ReplaceText(PackagePart part, TextReplacer textReplacer)
        {
            XmlDocument doc = new XmlDocument();
            // Keeps whitespace-only nodes when the part is loaded and saved, so the rewritten XML
            // differs from the original only in the replaced text.
            doc.PreserveWhitespace = true;
            using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
            {
                doc.Load(stream);
            }
            // Matches by local name "t" in the WordprocessingML namespace, so w:t elements in any
            // XML part are found, not only in the main document.
            XmlNodeList texts = doc.GetElementsByTagName("t", WordprocessingNamespace);
            if (texts.Count == 0)
            {
                // Returning here leaves parts without text byte-for-byte untouched instead of
                // re-serializing them.
                return;
            }
            foreach (XmlNode t in texts)
            {
                // Each maximal run of non-whitespace, punctuation included, is one call. For
                // example, "NASA  measured" calls ReplaceText with "NASA" and "measured" and keeps
                // the two spaces.
                t.InnerText = Regex.Replace(t.InnerText, @"\S+", m => textReplacer.ReplaceText(m.Value));
            }
            // FileMode.Create empties the part first, so a shorter result leaves no old bytes
            // behind.
            using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
            {
                doc.Save(stream);
            }
        }

        /// <summary>
        /// The part holds the 16-byte salt in clear, followed by the ciphertext of the TextReplacer
        /// data and then the ObjectReplacer data; LoadHiddenData reads them in this same order.
        /// </summary>
        private static void SaveHiddenData(Package package, string password, TextReplacer textReplacer, ObjectReplacer objectReplacer)
        {
            // A fresh random salt per save gives a different key and IV for every scrambled file,
            // even with the same password.
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            PackagePart part = package.CreatePart(HiddenDataUri, "application/octet-stream");
            using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
            {
                stream.Write(salt, 0, salt.Length);
                using (Aes aes = CreateAes(password, salt))
                using (CryptoStream cs = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    textReplacer.SaveExtraData(bf, cs);
                    objectReplacer.SaveExtraData(bf, cs);
                }
            }
        }

        private static void LoadHiddenData(Package package, string password, TextReplacer textReplacer, ObjectReplacer objectReplacer)
        {
            // The part exists only when the document was scrambled with a non-null password.
            if (!package.PartExists(HiddenDataUri))
            {
                throw new ScramblerException("This document was not scrambled with the reversible option, so it cannot be unscrambled");
            }
            using (Stream stream = package.GetPart(HiddenDataUri).GetStream(FileMode.Open, FileAccess.Read))
            {
                byte[] salt = new byte[16];
                // The salt comes first, unencrypted, as SaveHiddenData wrote it; the stream is
                // left positioned at the ciphertext.
                stream.Read(salt, 0, salt.Length);
                try
                {
                    using (Aes aes = CreateAes(password, salt))
                    using (CryptoStream cs = new CryptoStream(stream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        textReplacer.LoadExtraData(bf, cs);
                        objectReplacer.LoadExtraData(bf, cs);
                    }
                }
                catch (Exception ex) when (ex is CryptographicException || ex is SerializationException)
                {
                    throw new ScramblerException("The password is wrong");
                }
            }
        }

        /// <summary>
        /// PBKDF2 (Rfc2898DeriveBytes, 10000 iterations, SHA-1 with this constructor): the first 32
        /// derived bytes are the AES-256 key and the next 16 are the IV, so both depend on the
        /// password and the salt.
        /// </summary>
        private static Aes CreateAes(string password, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(password, salt, 10000))
            {
                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);
            }
            return aes;
        }
    }
}
