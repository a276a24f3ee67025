/*
 * Each test gets a fresh temporary directory and a minimal .docx built there: a main document
 * whose single w:t holds Text, and a picture part linked from the document by an image
 * relationship. xUnit creates a new instance per test and calls Dispose afterwards, which deletes
 * the directory with every file made in it. Most tests run Scrambler end to end through the
 * Scramble helper, then read the result back with ReadText, ReadPicture or PartUris. DataDir must
 * provide words.txt and dummy.png.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Xunit;

namespace Scrambler.Tests
{
    public class ScramblerTests : IDisposable
    {
        /// <summary>
        /// Mixes a capitalized word, trailing punctuation, an all-capitals word, a double space, a
        /// decimal, a plain number and a final "!", so the shape checks cover case, digits and kept
        /// separators.
        /// </summary>
        private const string Text = "Quixotic Zebra, NASA  measured 12.5 mph 2024 Infinity marmalade!";
        /// <summary>
        /// Only compared byte for byte; its contents are never parsed.
        /// </summary>
        private static readonly byte[] Picture = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3, 4, 5, 6, 7, 8 };
        private static readonly Uri DocumentUri = new Uri("/word/document.xml", UriKind.Relative);
        private static readonly Uri PictureUri = new Uri("/word/media/image1.png", UriKind.Relative);

        private readonly string DataDir = AppDomain.CurrentDomain.BaseDirectory; // as Form1 passes it
        /// <summary>
        /// A new GUID per instance keeps tests that run in parallel from sharing files.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string Input;

        public ScramblerTests()
        {
            Directory.CreateDirectory(Dir);
            Input = Path.Combine(Dir, "test.docx");
            using (Package package = Package.Open(Input, FileMode.Create))
            {
                PackagePart document = package.CreatePart(DocumentUri, "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml");
                using (StreamWriter writer = new StreamWriter(document.GetStream()))
                {
                    writer.Write("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p><w:r><w:t xml:space=\"preserve\">"
                        + Text + "</w:t></w:r></w:p></w:body></w:document>");
                }
                package.CreateRelationship(DocumentUri, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument");
                PackagePart picture = package.CreatePart(PictureUri, "image/png");
                using (Stream stream = picture.GetStream())
                {
                    stream.Write(Picture, 0, Picture.Length);
                }
                // Resolved against the document part, so the relationship targets PictureUri.
                document.CreateRelationship(new Uri("media/image1.png", UriKind.Relative), TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/image");
            }
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }

        private string Scramble(bool decrypt, bool compact, string password, string inputFile)
        {
            // A new name per call, so a chained scramble then unscramble never writes over its own
            // input.
            string output = Path.Combine(Dir, Guid.NewGuid() + ".docx");
            new Scrambler().Scramble(decrypt, compact, password, DataDir, inputFile, output);
            return output;
        }

        private static string ReadText(string file)
        {
            using (Package package = Package.Open(file, FileMode.Open, FileAccess.Read))
            {
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                doc.Load(package.GetPart(DocumentUri).GetStream());
                // The document has one w:t, so the concatenated inner text equals that run's text.
                return doc.DocumentElement.InnerText;
            }
        }

        private static byte[] ReadPicture(string file)
        {
            using (Package package = Package.Open(file, FileMode.Open, FileAccess.Read))
            using (MemoryStream ms = new MemoryStream())
            {
                package.GetPart(PictureUri).GetStream().CopyTo(ms);
                return ms.ToArray();
            }
        }

        private static string[] PartUris(string file)
        {
            using (Package package = Package.Open(file, FileMode.Open, FileAccess.Read))
            {
                // Sorted so the comparison ignores the order in which the package lists its parts.
                return package.GetParts().Select(p => p.Uri.ToString()).OrderBy(u => u).ToArray();
            }
        }

        [Fact]
        public void ScrambleReplacesEachWordByOneOfTheSameShapeAndThePictureByTheDummy()
        {
            string output = Scramble(false, false, null, Input);
            string scrambled = ReadText(output);

            Assert.Equal(Text.Length, scrambled.Length);
            for (int i = 0; i < Text.Length; ++i)
            {
                char c = Text[i];
                if (char.IsLetter(c))
                {
                    Assert.True(char.IsLetter(scrambled[i]) && char.IsUpper(c) == char.IsUpper(scrambled[i]), scrambled);
                }
                else if (char.IsDigit(c))
                {
                    Assert.True(char.IsDigit(scrambled[i]), scrambled);
                }
                else
                {
                    Assert.Equal(c, scrambled[i]);
                }
            }
            // Letter runs, the same pieces the Tokenizer reports as WORD.
            string[] originalWords = Regex.Matches(Text, @"\p{L}+").Cast<Match>().Select(m => m.Value).ToArray();
            Assert.Empty(Regex.Matches(scrambled, @"\p{L}+").Cast<Match>().Select(m => m.Value).Intersect(originalWords));
            Assert.Equal(File.ReadAllBytes(Path.Combine(DataDir, "dummy.png")), ReadPicture(output));
        }

        [Fact]
        public void CompactNumbersTheWords()
        {
            // Text has nine whitespace-separated pieces, numbered 1 to 9 in order: the letter
            // pieces become "[n]" with punctuation dropped, the pieces "12.5" and "2024" become a
            // bare 5 and 7, and the double space is kept.
            Assert.Equal("[1] [2] [3]  [4] 5 [6] 7 [8] [9]", ReadText(Scramble(false, true, null, Input)));
        }

        [Fact]
        public void AnInputThatIsNotADocxGivesAScramblerException()
        {
            // Package.Open rejects plain text, so OpenPackage throws; the assert that follows
            // checks that the copy was deleted.
            File.WriteAllText(Input, "just some text");
            string output = Path.Combine(Dir, "out.docx");

            Assert.Throws<Scrambler.ScramblerException>(() => new Scrambler().Scramble(false, false, null, DataDir, Input, output));
            Assert.False(File.Exists(output));
        }

        [Fact]
        public void APictureWithoutADummyIsLeftWithAMessage()
        {
            using (Package package = Package.Open(Input, FileMode.Open, FileAccess.ReadWrite))
            {
                // Dir contains no dummy.png, so the picture has no replacement; the message names
                // the missing file.
                string message = new ObjectReplacer(Dir, null, false).ReplacePart(package.GetPart(PictureUri));

                Assert.Contains("dummy.png", message);
            }
            // Read after the package is closed, to show the part was left unchanged.
            Assert.Equal(Picture, ReadPicture(Input));
        }

        [Fact]
        public void UnscrambleWithThePasswordRestoresTheOriginal()
        {
            string scrambled = Scramble(false, false, "secret", Input);
            Assert.NotEqual(Text, ReadText(scrambled));

            // Unscrambles the scrambled file, so the hidden part written with "secret" is read
            // back.
            string restored = Scramble(true, false, "secret", scrambled);

            Assert.Equal(Text, ReadText(restored));
            Assert.Equal(Picture, ReadPicture(restored));
            Assert.Equal(PartUris(Input), PartUris(restored)); // the hidden data is gone
        }

        [Fact]
        public void AWordAfterShortWordsHaveClashedKeepsItsLength()
        {
            TextReplacer textReplacer = new TextReplacer(File.ReadAllLines(Path.Combine(DataDir, "words.txt")), false, "secret", false);
            foreach (string word in new[] { "a", "a", "a" }) // words.txt has two one-letter words, so the third "a" clashes
            {
                textReplacer.ReplaceText(word);
            }

            // The clashes on "a" must not change the length of the words replaced after them.
            Assert.Equal("document".Length, textReplacer.ReplaceText("document").Length);
        }

        [Fact]
        public void UnscrambleWithAWrongPasswordGivesAScramblerException()
        {
            string scrambled = Scramble(false, true, "secret", Input);

            // The wrong password makes decryption or deserialization fail in LoadHiddenData, which
            // reports it as a ScramblerException.
            Assert.Throws<Scrambler.ScramblerException>(() => Scramble(true, false, "wrong", scrambled));
        }

        [Fact]
        public void UnscrambleOfADocumentScrambledWithoutReversibleGivesAScramblerException()
        {
            string scrambled = Scramble(false, false, null, Input);

            // Without a password no hidden part was written, so LoadHiddenData throws before any
            // text is touched.
            Assert.Throws<Scrambler.ScramblerException>(() => Scramble(true, false, "secret", scrambled));
        }
    }
}
