/*
 * Unit tests for Util's string helpers and for its warning on network failures. The warning test
 * opens real windows, finds them through Application.OpenForms by title, and closes what it
 * opened.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using EvnoRex.Controls;
using Xunit;

namespace EvnoRex.Controls.Tests
{
    public class UtilTests
    {
        /// <summary>
        /// Arguments are passed in the order search, candidate, caseSensitive, initialPartOnly,
        /// initialWeight, ignoreLengths and lengthWeight. Compare the second and third rows: "Cat"
        /// against "cat" gives 0 when case is ignored and 1 when it counts.
        /// </summary>
        [Theory]
        [InlineData("CAT", "CAT", true, false, 5, false, 5, 0)]
        [InlineData("Cat", "cAT", false, false, 0, false, 0, 0)]
        [InlineData("Cat", "cat", true, false, 0, false, 0, 1)]
        [InlineData("CAT", "CART", true, true, 0, false, 0, 2)]
        [InlineData("CAT", "CART", true, true, 0, true, 7, 8)]
        [InlineData("CAT", "SCATTER", true, false, 1, false, 0, 5)]
        [InlineData("SCATTER", "CAT", true, false, 1, true, 3, 4)]
        [InlineData("ABC", "ABC:X", true, false, 1, true, 3, 0)]
        public void EditDistance(string search, string candidate, bool caseSensitive, bool initialPartOnly, int initialWeight, bool ignoreLengths, int lengthWeight, int expected)
        {
            Assert.Equal(expected, Util.EditDistance(search, candidate, caseSensitive, initialPartOnly, initialWeight, ignoreLengths, lengthWeight));
        }

        [Fact]
        public void EditDistanceRejectsAnEmptyWordWhenLengthsAreIgnored()
        {
            // Assert.Throws needs the exact type, so this passes only for a plain Exception, not a
            // subclass.
            Assert.Throws<Exception>(() => Util.EditDistance("CAT", "", true, false, 0, true, 0));
        }

        [Fact]
        public void ComputeMD5String()
        {
            Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", Util.ComputeMD5String("abc"));
        }

        [Fact]
        public void TrimIllegalFilenameChars()
        {
            // Each illegal character becomes an underscore, while legal names come back unchanged.
            Assert.Equal("a_b_.txt", Util.TrimIllegalFilenameChars("a:b?.txt"));
            Assert.Equal("clean.txt", Util.TrimIllegalFilenameChars("clean.txt"));
            // Again the exact type: an ArgumentNullException would fail this assertion.
            Assert.Throws<ArgumentException>(() => Util.TrimIllegalFilenameChars(null));
        }

        private static Form[] Warnings()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Text == "Connection Issue").ToArray();
        }

        [Fact]
        public void ShowWarningOnInternetExceptionOpensOneTopMostWindowInTenMinutes()
        {
            // Only network failures are reported, so an ArgumentException opens nothing.
            Util.ShowWarningOnInternetException(new ArgumentException("not a network failure"), false);
            Assert.Empty(Warnings());

            // With modal false the warning opens without blocking, so the test can inspect it.
            Util.ShowWarningOnInternetException(new SocketException(), false);
            Form warning = Warnings().Single();
            Assert.True(warning.TopMost);
            Assert.Contains(warning.Controls.OfType<Label>(), l => l.Text.Contains("communicating with the CDS servers"));

            // A second failure inside the ten-minute window opens no second warning.
            Util.ShowWarningOnInternetException(new SocketException(), false);
            Assert.Single(Warnings());
            // Closing the warning keeps it out of OpenForms for later tests.
            warning.Close();
        }
    }
}
