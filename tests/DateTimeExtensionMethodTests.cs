/*
 * The abbreviated long date keeps the culture's order of month and day.
 */
using System;
using System.Globalization;
using Xunit;

namespace Library.Tests
{
    public class DateTimeExtensionMethodTests
    {
        [Theory]
        [InlineData("en-US", "Apr 12, Wednesday")]
        [InlineData("en-GB", "12 Apr, Wednesday")]
        public void AbbreviatedLongDateFollowsTheCulture(string culture, string expected)
        {
            Assert.Equal(expected, new DateTime(2023, 4, 12).ToAbbreviatedLongDate(new CultureInfo(culture)));
        }
    }
}
