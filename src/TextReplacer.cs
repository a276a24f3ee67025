/*
 * Turns each text string into a replacement of similar shape and, when a password is given,
 * records replacement-to-original pairs so ReplaceText can reverse them later. Compact mode
 * numbers strings in call order; otherwise decimal numbers keep their layout with new digits, and
 * other strings are rebuilt token by token from same-length list words or random letters and
 * digits. Because the dictionary is keyed by replacement, each recorded replacement must be
 * unique, which drives the retry loop in ReplaceText. In decrypt mode LoadExtraData must fill the
 * dictionary before ReplaceText is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Scrambler
{
    internal class TextReplacer
    {
        private string Password;
        private bool Decrypt;
        private bool Compact;
        Random random = new Random();
        /// <summary>
        /// Running count of strings seen in compact mode; it supplies the number in each compact
        /// replacement.
        /// </summary>
        int WordCount;
        /// <summary>
        /// Replacement text to original text; it stays null when no password was given, which turns
        /// off recording and collision checks.
        /// </summary>
        private Dictionary<string, string> Replacements;
        /// <summary>
        /// Word list grouped by length, so a four-letter word is swapped for a random four-letter
        /// word from the list; filled only when not compact.
        /// </summary>
        Dictionary<int, IList<string>> WordsDict = new Dictionary<int, IList<string>>();

        public TextReplacer(IList<string> words, bool compact, string password, bool decrypt)
        {
            Compact = compact;
            Password = password;
            Decrypt = decrypt;

            if (password != null)
            {
                Replacements = new Dictionary<string, string>();
            }

            if (!Compact)
            {
                WordsDict = new Dictionary<int, IList<string>>();
                foreach (string word in words)
                {
                    int l = word.Length;
                    if (!WordsDict.ContainsKey(l))
                    {
                        WordsDict[l] = new List<string>();
                    }
                    WordsDict[l].Add(word);
                }
            }
        }

        public string ReplaceText(string s)
        {
            if (Decrypt)
            {
                // Strings not found among the recorded replacements come back unchanged.
                if (Replacements.ContainsKey(s))
                {
                    return Replacements[s];
                }
                else
                {
                    return s;
                }
            }

            if (Compact)
            {
                WordCount++;
                string replacement;
                float f;
                // E.g. as the third string seen, 12.5 becomes 3 and cat becomes [3].
                if (float.TryParse(s, out f) && !float.IsInfinity(f) && !float.IsNaN(f)) // it's a number so just use numbers
                {
                    replacement = WordCount.ToString();
                }
                else // it contains letters or other punctuation so wrap in square braces
                {
                    replacement = "[" + WordCount.ToString() + "]";
                }
                if (Replacements != null)
                {
                    Replacements[replacement] = s;
                }
                return replacement;
            }

            string dvaluereplacement = ReplaceDoubleValue(s);
            // A decimal replacement already recorded for another original would make unscrambling
            // ambiguous, so it is used only when new.
            if(dvaluereplacement != null && (Replacements == null || !Replacements.ContainsKey(dvaluereplacement))) // on a clash, fall through to the schemes below
            {
                if (Replacements != null)
                {
                    Replacements[dvaluereplacement] = s;
                }
                return dvaluereplacement;
            }
            
            ExtraChars = 0; // extra chars left over from an earlier word must not shorten this one
            StringBuilder scheme = new StringBuilder(s);
            while (true)
            {
                IList<Tokenizer.Token> tokens = Tokenizer.GetTokens(scheme.ToString());
                // Each attempt draws fresh random words and digits; the limit grows with the
                // scheme, e.g. a 5-character string gets 15 tries per round.
                for (int attempt = 0; attempt < scheme.Length + 10; ++attempt) // try to avoid clashing but only up to length of the scheme then move on to other stuff
                {
                    // ExtraChars is restored after each clash because SubstituteWord uses it up
                    // while building a replacement.
                    int savedExtraChars = ExtraChars;
                    string replacement = MakeReplacementString(tokens);
                    if (Replacements == null)
                    {
                        return replacement;
                    }
                    if (!Replacements.ContainsKey(replacement))
                    {
                        Replacements[replacement] = s;
                        return replacement;
                    }
                    ExtraChars = savedExtraChars; // if there's a collision then try with a different scheme; don't allow the extra chars to grow without bounds
                }

                // there was a collision. The scheme is not complex enough to represent the word uniqingly. Revert to an invented letter scheme

                scheme.Append(InventedWord(1, Tokenizer.TokenType.WORD)); // add a character to the scheme. It will be used in the next round to be more complex
                // Appending a random letter changes the next round's tokens, and each added letter
                // lets SubstituteWord drop one character from a word of three or more letters.
                ++ExtraChars;
            }
        }

        private string ReplaceDoubleValue(string s)
        {
            int d;
            // Whole numbers return null here so they take the token scheme instead.
            if (int.TryParse(s, out d)) // check if integer
            {
                return null;
            }
            double v;
            if(!double.TryParse(s, out v) || double.IsInfinity(v) || double.IsNaN(v)) // the words Infinity and NaN parse too
            {
                return null;
            }

            StringBuilder replacement = new StringBuilder();
            bool e = false;
            // Digits up to the first e or E are randomised while the point, signs and exponent
            // stay, e.g. 3.14e10 could become 7.02e10.
            foreach(char c in s)
            {
                if(char.ToLower(c) == 'e')
                {
                    e = true;
                }
                if(char.IsDigit(c) && !e)
                {
                    replacement.Append(InventedWord(1, Tokenizer.TokenType.DIGIT));
                }
                else
                {
                    replacement.Append(c);
                }
            }
            return replacement.ToString();
        }

        int ExtraChars; // how many extra characters to try to put into the replacement word

        private string MakeReplacementString(IList<Tokenizer.Token> tokens)
        {
            StringBuilder replacement = new StringBuilder();
            foreach (Tokenizer.Token t in tokens)
            {
                if (t.Type == Tokenizer.TokenType.OTHER)
                {
                    replacement.Append(t.Value);
                }
                else
                {
                    if(t.Type == Tokenizer.TokenType.DIGIT)
                    {
                        replacement.Append(InventedWord(t.Value.Length, Tokenizer.TokenType.DIGIT));
                    }
                    else
                    {
                        replacement.Append(SubstituteWord(t.Value));
                    }
                }
            }
            return replacement.ToString();
        }

        private string SubstituteWord(string s)
        {
            int l = s.Length;
            string replacement;
            // Uses up one extra character by trimming the word, e.g. hello becomes hell and gets a
            // four-letter replacement; words of one or two letters are never trimmed.
            if (ExtraChars > 0 && l > 2)
            {
                --l;
                s = s.Substring(0, l);
                --ExtraChars;
            }
            if (WordsDict.ContainsKey(l))
            {
                replacement = WordsDict[l][random.Next(WordsDict[l].Count)];
            }
            else
            {
                // No list word has this length, so random lowercase letters of the same length are
                // used.
                replacement = InventedWord(l, Tokenizer.TokenType.WORD);
            }
            return MatchCase(replacement, s);
        }

        /// <summary>
        /// Copies s2's capitals onto s1 position by position, e.g. s1 house with s2 Hello gives
        /// House; s1 needs at least s2's length, which SubstituteWord ensures by choosing a word of
        /// that length.
        /// </summary>
        private string MatchCase(string s1, string s2)
        {
            StringBuilder replacement = new StringBuilder();
            int l = s2.Length;
            for (int i = 0; i < l; ++i)
            {
                if (char.IsUpper(s2[i]))
                {
                    replacement.Append(char.ToUpper(s1[i]));
                }
                else
                {
                    replacement.Append(s1[i]);
                }
            }
            return replacement.ToString();
        }

        private string InventedWord(int l, Tokenizer.TokenType tokenType)
        {
            StringBuilder replacement = new StringBuilder();
            for (int i = 0; i < l; ++i)
            {
                char start;
                int range;
                if (tokenType == Tokenizer.TokenType.DIGIT)
                {
                    start = '0';
                    range = 10;
                }
                else
                {
                    start = 'a';
                    range = 26;
                }
                // Digits come from 0-9 and letters from a-z, each drawn uniformly by random.Next.
                char c = (char)(start + random.Next(range));
                replacement.Append(c);
            }
            return replacement.ToString();
        }

        public void SaveExtraData(BinaryFormatter bf, Stream s)
        {
            bf.Serialize(s, Replacements);
        }

        public void LoadExtraData(BinaryFormatter bf, Stream s)
        {
            Replacements = (Dictionary<string, string>)bf.Deserialize(s);
        }
    }

    
}
