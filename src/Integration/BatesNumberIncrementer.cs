/*
 * Adds one to a Bates number, treating each decimal digit as a base-10 place and each letter as a
 * base-26 place that keeps its case. Increment walks leftward from the last character carrying a
 * value, and once the carry is spent it copies the remaining prefix unchanged. The three helpers
 * map characters to place values and back.
 */
using System;
using System.Text;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public class BatesNumberIncrementer : IBatesNumberIncrementer
    {
        public string Increment(string batesNumber)
        {
            // Null or empty input yields an empty string rather than a new number.
            if (string.IsNullOrEmpty(batesNumber))
            {
                return string.Empty;
            }

            // The carry starts at one: it is the increment added to the rightmost place.
            int value = 1;
            int curRightDigitIndex = batesNumber.Length - 1;
            var builder = new StringBuilder();

            while (value > 0)
            {
                char curChar;

                if (curRightDigitIndex >= 0)
                {
                    curChar = batesNumber[curRightDigitIndex];
                }
                else
                {
                    // Past the left end a '0' place is added, so a full overflow grows the string:
                    // "999" becomes "1000" and "Z" becomes "1A".
                    curChar = '0';
                }

                int curDigit = GetDigitOrdValue(curChar);

                if (curDigit > -1)
                {
                    int digitBase = GetDigitBase(curChar);
                    bool lowerCase = char.IsLower(curChar);
                    // Example for "AZ": Z is 25 in base 26, so newDigit is 26, newValue carries 1
                    // and the place becomes A; the next step turns A into B, giving "BA".
                    int newDigit = ((value % digitBase) + curDigit);
                    int newValue = (newDigit / digitBase);
                    newDigit %= digitBase;
                    builder.Insert(0, GetDigitCharValue(newDigit, digitBase, lowerCase));
                    value = (value / digitBase) + newValue;
                }
                else
                {
                    // Characters that are neither digits nor letters are copied, and the carry
                    // passes on to the next place, so "A-9" becomes "B-0".
                    builder.Insert(0, curChar);
                }

                curRightDigitIndex--;
            }

            if (curRightDigitIndex >= 0)
            {
                for (int i = curRightDigitIndex; i >= 0; i--)
                {
                    builder.Insert(0, batesNumber[i]);
                }
            }
            return builder.ToString();
        }

        private int GetDigitBase(char beginCurChar)
        {
            if (Char.IsNumber(beginCurChar))
            {
                return 10;
            }

            if (Char.IsLetter(beginCurChar))
            {
                return 26;
            }

            return -1;
        }

        private char GetDigitCharValue(int digit, int digitBase, bool lowerCase)
        {
            switch (digitBase)
            {
                case 10:
                    string digitText = string.Format("{0}", digit);
                    return digitText[0];
                case 26:
                    if (lowerCase)
                    {
                        return (char) (digit + (int) ('a'));
                    }

                    return (char) (digit + (int) ('A'));
                default:
                    return '\0';
            }
        }

        private int GetDigitOrdValue(char beginCurChar)
        {
            if (Char.IsNumber(beginCurChar))
            {
                return ((int) beginCurChar) - 48; // Hard-coding base 10 (0-9).
            }

            if (Char.IsLower(beginCurChar))
            {
                return ((int) beginCurChar) - 97; // Hard-coding base 26 (a-z).
            }

            if (Char.IsUpper(beginCurChar))
            {
                return ((int) beginCurChar) - 65; // Hard-coding base 26 (A-Z).
            }

            return -1;
        }
    }
}
