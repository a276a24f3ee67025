/*
 * Splits a string into maximal runs of letters, digits or other characters, in order, so the token
 * values joined together give back the input. For example, "12.5 mph" yields DIGIT "12", OTHER
 * ".", DIGIT "5", OTHER " " and WORD "mph"; an empty string yields an empty list.
 */
using System.Collections.Generic;

namespace Scrambler
{
    internal static class Tokenizer
    {
        public enum TokenType
        {
            WORD,
            DIGIT,
            OTHER
        }

        public class Token
        {
            public TokenType Type;
            public string Value;
        }

        /// <summary>
        /// Cuts the string into runs of letters, runs of digits and runs of anything else, in order.
        /// </summary>
        public static IList<Token> GetTokens(string s)
        {
            List<Token> tokens = new List<Token>();
            int start = 0;
            while (start < s.Length)
            {
                // The first character fixes the run's type, so every token is at least one
                // character long.
                TokenType type = GetTokenType(s[start]);
                int end = start + 1;
                // Each UTF-16 char is classified on its own, so each half of a surrogate pair
                // counts as OTHER.
                while (end < s.Length && GetTokenType(s[end]) == type)
                {
                    ++end;
                }
                tokens.Add(new Token { Type = type, Value = s.Substring(start, end - start) });
                start = end;
            }
            return tokens;
        }

        private static TokenType GetTokenType(char c)
        {
            if (char.IsLetter(c))
            {
                return TokenType.WORD;
            }
            if (char.IsDigit(c))
            {
                return TokenType.DIGIT;
            }
            return TokenType.OTHER;
        }
    }
}
