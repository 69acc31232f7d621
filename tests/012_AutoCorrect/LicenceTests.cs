using System;
using System.Collections.Generic;
using AutoCorrect.Core.Activation;
using AutoCorrect.Core.Dto;
using Xunit;

namespace Tests.AutoCorrect
{
    public class LicenceTests
    {
        private static readonly List<ISerialCheckers> Checkers = new List<ISerialCheckers> { SerialNumberChecker.V4Windows, SerialNumberChecker.V41Windows };

        [Fact]
        public void SerialCheckerRejectsMalformedSerials()
        {
            var checker = new SerialNumberChecker();

            Assert.False(checker.CheckSerialNumberMatchedChecksum(Checkers, "123456789012345678901234"));
            Assert.False(checker.CheckSerialNumberMatchedChecksum(Checkers, new string('0', 25)));
            Assert.False(checker.CheckSerialNumberMatchedChecksum(new List<ISerialCheckers>(), new string('1', 25)));
            Assert.Throws<FormatException>(() => checker.CheckSerialNumberMatchedChecksum(Checkers, "ABCDE" + string.Concat(System.Linq.Enumerable.Repeat("12345", 4))));
            Assert.Throws<ArgumentNullException>(() => checker.CheckSerialNumberMatchedChecksum(Checkers, " "));
            Assert.Equal("1234512345", checker.StripSerialNumberSeparators("12345-12345"));

            Assert.Equal(V4SerialType.None, checker.CheckIfV4SerialAndType(""));
            Assert.Equal(V4SerialType.Invalid, checker.CheckIfV4SerialAndType("8000"));
            Assert.Equal(V4SerialType.Invalid, checker.CheckIfV4SerialAndType("8" + new string('0', 24)));
        }

        [Fact]
        public void TrialCountsItsDaysLeftFromTheInstallDate()
        {
            var installDate = new DateTime(2024, 1, 31);
            var clock = new FixedClock();
            var trial = new Trial(clock, TimeSpan.FromDays(30));

            clock.Now = installDate.AddDays(10).AddHours(15);
            Assert.True(trial.CheckInTrial(installDate, out var daysLeft));
            Assert.Equal(20, daysLeft);

            clock.Now = installDate.AddDays(29);
            Assert.True(trial.CheckInTrial(installDate, out daysLeft));
            Assert.Equal(1, daysLeft);

            clock.Now = installDate.AddDays(30);
            Assert.False(trial.CheckInTrial(installDate, out daysLeft));
            Assert.Equal(0, daysLeft);

            clock.Now = installDate.AddDays(-1);
            Assert.False(trial.CheckInTrial(installDate, out daysLeft));
        }

        private class FixedClock : IClock
        {
            public DateTime Now { get; set; }
        }
    }
}
