/*
 * Validates 25-digit serial numbers by splitting the digit positions into five groups and
 * comparing each group's sum with an expected total. CheckSerialNumberMatchedChecksum accepts a
 * serial matching any supplied set of totals. CheckIfV4SerialAndType tests only the two V4 sets
 * and then reads the licence type from the first digit, which GetV4SerialTitle turns into display
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoCorrect.Core.Dto;
using AutoCorrect.Resources;

namespace AutoCorrect.Core.Activation
{
    public class SerialNumberChecker : ISerialNumberChecker
    {
        public bool CheckSerialNumberMatchedChecksum(List<ISerialCheckers> serialCheckers, string serialNumber)
        {
            if (serialCheckers == null)
            {
                throw new System.ArgumentNullException("serialCheckers");
            }

            // A null, empty or whitespace serial throws rather than returning false; a null
            // checker list throws too, and an empty one returns false.
            if (String.IsNullOrWhiteSpace(serialNumber))
            {
                throw new System.ArgumentNullException("serialNumber");
            }

            var chars = serialNumber.ToArray();

            // Serial number must be 25 characters
            if (chars.Length != 25)
            {
                return false;
            }

            List<int> numbers = new List<int>();

            foreach (var chQ in chars)
            {
                // Every character must be a digit; a hyphen or letter makes int.Parse throw
                // FormatException, so separators must be stripped first, for example with
                // StripSerialNumberSeparators.
                numbers.Add(int.Parse(chQ.ToString()));
            }
        
            foreach (var serialCheck in serialCheckers)
            {
                if (CheckSerialNumbers(numbers.ToArray(), serialCheck.FirstTotal, serialCheck.SecondTotal, serialCheck.ThridTotal, serialCheck.FourthTotal, serialCheck.FifthTotal))
                {
                    return true;
                }
            }
                      
            return false;
        }

        public string StripSerialNumberSeparators(string serialNumber)
        {
            // Removes hyphens, tabs and spaces only; other characters stay.
            string[] sepArray = { "-", "\t", " " };

            foreach (var x in sepArray)
            {
                serialNumber = serialNumber.Replace(x, string.Empty);
            }

            return serialNumber;
        }

        private bool CheckSerialNumbers(int[] serialArray, int firstTotal, int secondTotal, int thridTotal, int fourthTotal, int fifthTotal)
        {
            // The five groups together cover all 25 positions exactly once, so a set's totals add
            // up to the serial's digit sum, e.g. 102 for V4Windows. A serial whose digits at
            // positions 0, 4, 13, 17, 21 and 23 are 2, 3, 4, 1, 2, 2 sums to 14 and passes the
            // first V41Windows check.
            var first = serialArray[0] + serialArray[4] + serialArray[13] + serialArray[17] + serialArray[21] + serialArray[23];
            if (first != firstTotal)
            {
                return false;
            }

            var second = serialArray[2] + serialArray[3] + serialArray[5] + serialArray[22] + serialArray[24];
            if (second != secondTotal)
            {
                return false;
            }

            var third = serialArray[10] + serialArray[11] + serialArray[15] + serialArray[16] + serialArray[19];
            if (third != thridTotal)
            {
                return false;
            }

            var fourth = serialArray[7] + serialArray[8] + serialArray[18] + serialArray[20];
            if (fourth != fourthTotal)
            {
                return false;
            }

            var fifth = serialArray[1] + serialArray[6] + serialArray[9] + serialArray[12] + serialArray[14];
            return fifth == fifthTotal;
        }

        public static readonly SerialCheckers V41Windows = new SerialCheckers(14, 30, 18, 12, 23);
        public static readonly SerialCheckers V4Windows = new SerialCheckers(22, 20, 18, 20, 22);
        public static readonly SerialCheckers OldWin = new SerialCheckers(36, 20, 40, 28, 20);
        public static readonly SerialCheckers OldMac = new SerialCheckers(26, 30, 14, 19, 23);

        public V4SerialType CheckIfV4SerialAndType(string serialNumber)
        {
            // Blank input gives None, distinct from Invalid, which covers a wrong length or failed
            // checksums; a non-digit character throws FormatException from Convert.ToInt32.
            if (string.IsNullOrWhiteSpace(serialNumber))
            {
                return V4SerialType.None;
            }

            var serialNumberSymbols = serialNumber.ToArray();

            if (serialNumberSymbols.Length != 25)
            {
                return V4SerialType.Invalid;
            }

            int[] serialNumberconverted = serialNumberSymbols.Select(c => Convert.ToInt32(c.ToString())).ToArray();

            var serial = CheckSerialNumbers(serialNumberconverted.ToArray(), V4Windows.FirstTotal, V4Windows.SecondTotal, V4Windows.ThridTotal, V4Windows.FourthTotal, V4Windows.FifthTotal);

            var serial41 = CheckSerialNumbers(serialNumberconverted.ToArray(), V41Windows.FirstTotal, V41Windows.SecondTotal, V41Windows.ThridTotal, V41Windows.FourthTotal, V41Windows.FifthTotal);

            if (serial || serial41)
            {
                //V4: first number of the serial indicates license type
                switch (serialNumberconverted[0])
                {
                    // Digit 8 at position 0 means SiteLicence and 9 means Nfr; that digit also
                    // counts in the first checksum group.
                    case 8:
                        return V4SerialType.SiteLicence;
                    case 9:
                        return V4SerialType.Nfr;
                    default:
                        return V4SerialType.Normal;
                };
            }
            else
            {
                return V4SerialType.Invalid;
            }
        }

        public GlobalAutoCorrectTitle GetV4SerialTitle(V4SerialType setialType)
        {
            // Only Nfr and SiteLicence add a subtitle; Normal, None and Invalid all get the plain
            // title.
            switch (setialType)
            {
                case V4SerialType.Nfr: return new GlobalAutoCorrectTitle(ResourceFormatStringCommands.Title().ToString(), ResourceFormatStringCommands.Nfr().ToString());
                case V4SerialType.SiteLicence: return new GlobalAutoCorrectTitle(ResourceFormatStringCommands.Title().ToString(), ResourceFormatStringCommands.SiteLicence().ToString());
                default: return new GlobalAutoCorrectTitle(ResourceFormatStringCommands.Title().ToString());
            }
        }


    }
}
