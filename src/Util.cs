/*
 * Gathers static helpers: a fuzzy word-matching score, an MD5 hex string, file-name character
 * replacement, and a throttled connection warning. ShowWarningOnInternetException decides from the
 * exception's exact type and message whether a warning is due, and displayWarning shows it at most
 * once per minimumMinutesBetweenPopupWarnings, using the static lastWarning shared by all callers.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Web;
using System.Web.Services.Protocols;

namespace EvnoRex.Controls
{
    public class Util
    {
        /// <summary>
        /// Filled on the first ShowWarningOnInternetException call; matched by exact type, so
        /// subclasses of a listed type are not included.
        /// </summary>
        private static System.Collections.Generic.HashSet<Type> webExceptionTypes_ = new System.Collections.Generic.HashSet<Type>();

        /// <summary>
        /// Compute the minimum edit distance between searchWord and candidateWord.
        /// </summary>
        /// <returns>Return value is the edit distance between searchWord and candidateWord.</returns>
        public static int EditDistance(string searchWord, string candidateWord, bool caseSensitive, bool initialPartOnly, int initialWeight, bool ignoreLengths, int lengthWeight)
        {
            // The score counts position-by-position mismatches of the shorter word against each
            // window of the longer one, adds initialWeight for every window past the start, keeps
            // the smallest, then adds either the length difference or, with ignoreLengths,
            // lengthWeight unless the text before any colon equals the search word.
            string swap;

            // The swap puts the shorter word in searchWord, which the window loop relies on;
            // initialPartOnly keeps the given order because it only compares the leading
            // characters.
            if (!initialPartOnly && (searchWord.Length > candidateWord.Length))
            {
                swap = searchWord;
                searchWord = candidateWord;
                candidateWord = swap;
            }

            if (ignoreLengths)
            {
                if ((searchWord.Length == 0) || (candidateWord.Length == 0))
                {
                    throw new Exception("Conflicting parameters. If ignoreLengths is true, neither the search word nor the candidate word may be an empty string.");
                }
            }

            if (!caseSensitive)
            {
                searchWord = searchWord.ToUpper();
                candidateWord = candidateWord.ToUpper();
            }

            //immediately accept an exact match
            if (searchWord == candidateWord)
            {
                return 0;
            }

            bool initialIsExact = false;
            string candidateWordInitial = candidateWord;

            if (candidateWord.IndexOf(':') >= 0)
            {
                // This keeps the trimmed text that comes before the first colon. For example,
                // "ABC :X" and "ABC:X" both give "ABC".
                candidateWordInitial = candidateWord.Substring(0, candidateWord.IndexOf(':')).Trim();
            }

            if (searchWord == candidateWordInitial)
            {
                initialIsExact = true;
            }

            int MinimumLength = System.Math.Min(searchWord.Length, candidateWord.Length);

            char[] searchWordArray = searchWord.ToCharArray(0, MinimumLength);
            char[] candidateWordArray = candidateWord.ToCharArray(0, MinimumLength);

            int difference = 0;
            int j;
            for (j = 0; j < MinimumLength; j++)
            {
                if (searchWordArray[j] != candidateWordArray[j])
                {
                    difference++;
                }
            }

            // Example: search AB against ABC:Z with ignoreLengths and lengthWeight 5 gives 0
            // mismatches plus 5, since ABC is not AB; search ABC gives 0. Without ignoreLengths,
            // AB scores the length difference 3.
            if (initialPartOnly)
            {
                if (ignoreLengths)
                {
                    return difference + (initialIsExact ? 0 : lengthWeight);
                }
                else
                {
                    return difference + System.Math.Abs(candidateWord.Length - searchWord.Length);
                }
            }

            //comparison of searchWord to i vs 0 of candidateWord already done above

            int[] wordDifferenceList = new int[candidateWord.Length - searchWord.Length + 1];
            wordDifferenceList[0] = difference;

            // Example with initialWeight 1: CAT against BOBCAT scores 3 at offset 0, 4 at offsets
            // 1 and 2, and 0+1 at offset 3; the minimum 1 plus the length difference 3 returns 4.
            for (int i = 1; i <= candidateWord.Length - searchWord.Length; i++)
            {
                difference = 0;

                candidateWordArray = candidateWord.ToCharArray(i, MinimumLength);

                for (j = 0; j < MinimumLength; j++)
                {
                    if (searchWordArray[j] != candidateWordArray[j])
                    {
                        difference++;
                    }
                }

                // Offset 0 carries no initialWeight, so a match at the start of the candidate
                // beats the same match further in.
                wordDifferenceList[i] = difference + initialWeight;
            }

            difference = wordDifferenceList[0];

            foreach (int i in wordDifferenceList)
            {
                if (i < difference)
                {
                    difference = i;
                }
            }

            if (ignoreLengths)
            {
                return difference + (initialIsExact ? 0 : lengthWeight);
            }
            else
            {
                return difference + System.Math.Abs(candidateWord.Length - searchWord.Length);
            }
        }

        /// <summary>
        /// Encodes as ASCII, so characters outside ASCII become '?' before hashing;
        /// BitConverter.ToString returns the 16 hash bytes as 47 characters of upper-case hex pairs
        /// joined by hyphens.
        /// </summary>
        public static string ComputeMD5String(string originalString)
        {
            MD5 md5 = new MD5CryptoServiceProvider();

            byte[] originalBytes = ASCIIEncoding.ASCII.GetBytes(originalString);

            byte[] encodedBytes = md5.ComputeHash(originalBytes);

            // Convert the encoded bytes back to a 'readable' string
            return BitConverter.ToString(encodedBytes);
        }

        /// <summary>
        /// Replaces each of the nine listed characters with '_', keeping the length, e.g. a:b?.txt
        /// becomes a_b_.txt; input without any of them is returned unchanged.
        /// </summary>
        public static string TrimIllegalFilenameChars(string fileNameIn)
        {
            if (fileNameIn == null)
            {
                throw new ArgumentException("Input string may not be null.");
            }

            char[] illegalCharArray = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

            if (fileNameIn.IndexOfAny(illegalCharArray) < 0)
            {
                return fileNameIn;
            }

            string fileNameOut = fileNameIn;

            foreach (char thisChar in illegalCharArray)
            {
                fileNameOut = fileNameOut.Replace(thisChar, '_');
            }

            return fileNameOut;
        }

        static string warningText = "Connection Issue";
        static string messageText = "EvnoRex Console is having some issues communicating with the CDS servers.  If this problem persists please contact Northwind support with your concerns.  Thank you for your patience.";
        /// <summary>
        /// Starts at DateTime.MinValue, so the first warning of a run is always shown.
        /// </summary>
        static DateTime lastWarning;
        static int minimumMinutesBetweenPopupWarnings = 10;

        /// <summary>
        /// Warns for any listed type, for a WebException when forced or when its message lacks the
        /// 503 text, and for an InvalidOperationException only when its message mentions an
        /// internal server error; every other exception is ignored. ex must not be null.
        /// </summary>
        static public void ShowWarningOnInternetException(Exception ex, bool forceWarning)
        {
            // exception types to always report on
            if (webExceptionTypes_.Count == 0)
            {
                webExceptionTypes_.Add(typeof(CookieException));
                webExceptionTypes_.Add(typeof(HttpListenerException));
                webExceptionTypes_.Add(typeof(ProtocolViolationException));
                webExceptionTypes_.Add(typeof(NetworkInformationException));
                webExceptionTypes_.Add(typeof(PingException));
                webExceptionTypes_.Add(typeof(SocketException));
                webExceptionTypes_.Add(typeof(HttpCompileException));
                webExceptionTypes_.Add(typeof(HttpException));
                webExceptionTypes_.Add(typeof(HttpParseException));
                webExceptionTypes_.Add(typeof(HttpRequestValidationException));
                webExceptionTypes_.Add(typeof(HttpUnhandledException));
                webExceptionTypes_.Add(typeof(SoapException));
            }

            Type exceptionType = ex.GetType();

            if (webExceptionTypes_.Contains(exceptionType))
            {
                displayWarning();
            }
            else if (exceptionType == typeof(WebException))
            {
                // Only an exact WebException reaches here; forceWarning bypasses the 503 filter.
                if (forceWarning)
                {
                    displayWarning();
                }
                else
                {
                    // 503 service temporarily unavailable
                    // ignore - we have a timeout issue with CDS and do not want to spam consoles
                    if (!ex.Message.ToLower().Contains("503: service temporarily unavailable"))
                    {
                        displayWarning();
                    }
                }
            }
            else if (exceptionType == typeof(InvalidOperationException))
            {
                // Lower-casing the message makes this match regardless of the message's case.
                if (ex.Message.ToLower().Contains("an internal server error occurred"))
                {
                    displayWarning();
                }
            }
        }

        private static void displayWarning()
        {
            // With the default 10 minutes, a warning shown at 12:00 suppresses others until after
            // 12:10; the timestamp is taken after Show returns.
            if (DateTime.Now > lastWarning.AddMinutes(minimumMinutesBetweenPopupWarnings))
            {
                TopMostOkMessageBox.Show(warningText, messageText, false);
                lastWarning = System.DateTime.Now;
            }
        }
    }
}
