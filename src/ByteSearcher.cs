/*
 * Scans byte buffers lazily: one Search yields every offset where a byte pattern starts, and the
 * other yields distinct runs of ASCII digits of an exact length. Both are iterators, so no
 * scanning happens until the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Utility
{
    public class ByteSearcher
    {
        /// <summary>
        /// Searches for the specified pattern in the specified source.
        /// </summary>
        /// <param name="pattern">The pattern.</param>
        /// <param name="source">The source.</param>
        /// <returns>Every index at which the pattern starts; empty if it can't find it.</returns>
        public static IEnumerable<int> Search(byte[] source, byte[] pattern)
        {
            bool found = false;
            // A pattern longer than the source yields nothing.
            if (pattern.Length <= source.Length)
            {
                for (int i = 0; i <= source.Length - pattern.Length; i++)
                {
                    // Only positions whose first byte matches are compared in full, and matches
                    // may overlap, so "aa" in "aaa" yields 0 and 1.
                    if (source[i] == pattern[0])
                    {
                        found = true;
                        for (int j = 0; j < pattern.Length; j++)
                        {
                            if (source[i + j] != pattern[j])
                            {
                                found = false;
                                break;
                            }
                        }

                        if (found)
                        {
                            yield return i;
                        }
                    }
                }
            }
        }

        public static IEnumerable<string> Search(List<byte> source, int len)
        {
            if (len <= source.Count)
            {
                var found = new List<string>();
                // A run starting after Count - len is too short to match, so the scan stops there.
                for (int i = 0; i <= source.Count - len; i++)
                {
                    //	Starting with a number?
                    if (char.IsDigit((char)source[i]))
                    {
                        //	Get the full number length
                        var index = i;
                        var numberLength = 0;
                        for (int digit = 0; ; digit++)
                        {
                            //	Still a number?
                            if (i + digit < source.Count && char.IsDigit((char)source[i + digit]))
                            {
                                numberLength += 1;
                            }
                            else
                            {
                                // Jumping past the whole run means a longer run, such as "12345"
                                // with len 3, is rejected as one run rather than split. The loop's
                                // i++ then also skips the non-digit that ended the run.
                                i += numberLength;
                                break;
                            }
                        }

                        //	Length is what we expect?
                        if (len != numberLength)
                        {
                            continue;
                        }

                        var str = Encoding.ASCII.GetString(source.GetRange(index, numberLength).ToArray());

                        //	Unique?
                        if (found.Contains(str))
                        {
                            continue;
                        }
                        found.Add(str);

                        yield return str;
                    }
                }
            }

        }
    }
}
