/*
 * Reads a file of Key=Value lines into two parallel lists and answers lookups by key, returning an
 * empty string for any key that is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace FenvaRix
{
    /// <summary>
    /// Key=Value lines of a language file, looked up by key.
    /// </summary>
    public class StringList
    {
        /// <summary>
        /// Keys and Values stay parallel: entry i of one belongs to entry i of the other, because
        /// LoadFromFile adds to both or to neither.
        /// </summary>
        private List<string> Keys = new List<string>();
        private List<string> Values = new List<string>();

        public void LoadFromFile(string FileName)
        {
            Keys.Clear();
            Values.Clear();
            foreach (string Line in File.ReadAllLines(FileName))
            {
                int Pos = Line.IndexOf('=');
                // Pos > 0 skips lines with no '=' and lines that start with one, so no key is
                // empty; "a=b=c" gives key "a" and value "b=c".
                if (Pos > 0)
                {
                    Keys.Add(Line.Substring(0, Pos));
                    Values.Add(Line.Substring(Pos + 1));
                }
            }
        }

        public int IndexOf(string Key)
        {
            // The search is linear and exact-match, and it returns the first hit, so for a
            // duplicate key only its earliest value is ever found.
            return Keys.IndexOf(Key);
        }

        public string GetValue(string Key)
        {
            int Index = IndexOf(Key);
            return Index < 0 ? "" : Values[Index];
        }
    }
}
