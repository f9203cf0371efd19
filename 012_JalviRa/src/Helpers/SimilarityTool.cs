/*
 * Scores how alike two strings are, from 0 to 1, by comparing the two-character sequences inside
 * their words. CompareStrings upper-cases both inputs, WordLetterPairs splits each into
 * whitespace-separated words, and LetterPairs cuts each word into adjacent character pairs. The
 * score is twice the number of matched pairs divided by the total number of pairs.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace JalviRa.Helpers
{
    /// <summary>
    /// Tool For Check similarity strings
    /// </summary>
    public static class SimilarityTool
    {
        public static double GetSimilarity(this string iSource, string iTarget)
        {
            return  CompareStrings(iSource, iTarget);
        }

        public static double CompareStrings(string str1, string str2)
        {
            List<string> pairs1 = WordLetterPairs(str1.ToUpper());
            List<string> pairs2 = WordLetterPairs(str2.ToUpper());

            int intersection = 0;
            // Worked case: FRANCE gives FR RA AN NC CE and FRENCH gives FR RE EN NC CH. Two pairs
            // match out of 10 in total, so the score is 2*2/10 = 0.4. When neither string has a
            // word of two or more characters, union is 0 and the double division returns NaN.
            int union = pairs1.Count + pairs2.Count;

            for (int i = 0; i < pairs1.Count; i++)
            {
                for (int j = 0; j < pairs2.Count; j++)
                {
                    if (pairs1[i] == pairs2[j])
                    {
                        intersection++;
                        pairs2.RemoveAt(j);//Must remove the match to prevent "GGGG" from appearing to match "GG" with 100% success
                        break;
                    }
                }
            }
            return (2.0 * intersection) / union;
        }

        private static List<string> WordLetterPairs(string str)
        {
            List<string> AllPairs = new List<string>();
            // Tokenize the string and put the tokens/words into an array
            string[] Words = Regex.Split(str, @"\s");
            // For each word
            for (int w = 0; w < Words.Length; w++)
            {
                // Regex.Split yields empty tokens between neighbouring whitespace characters;
                // skipping them also keeps LetterPairs from receiving an empty word.
                if (!string.IsNullOrEmpty(Words[w]))
                {
                    // Find the pairs of characters
                    String[] PairsInWord = LetterPairs(Words[w]);
                    for (int p = 0; p < PairsInWord.Length; p++)
                    {
                        AllPairs.Add(PairsInWord[p]);
                    }
                }
            }
            return AllPairs;
        }

        private static string[] LetterPairs(string str)
        {
            // A one-character word gives zero pairs, so it never affects the score.
            int numPairs = str.Length - 1;
            string[] pairs = new string[numPairs];
            for (int i = 0; i < numPairs; i++)
            {
                pairs[i] = str.Substring(i, 2);
            }
            return pairs;
        }

    }
}
