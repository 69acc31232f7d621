using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoCorrect.Core;
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Formatting;
using AutoCorrect.Core.IntelligentWordCorrection;
using AutoCorrect.Core.Notifications;
using AutoCorrect.Core.Pronunciations;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.Services;
using AutoCorrect.UI.ViewModels.RemoveCorrection;
using Castle.DynamicProxy;
using GlobalAutoCorrect.Core.UserSettings;
using Xunit;
using AutoCorrector = AutoCorrect.Core.GlobalAutoCorrect;

namespace Tests.AutoCorrect
{
    public class CorrectionTests
    {
        /// <summary>
        /// The engine as the start joins it: the user's corrections, the history that records each
        /// correction made, and the whitespace, full stop and capitals formatters.
        /// </summary>
        private static async Task<(AutoCorrector, UpdatableDatabaseCorrectionProvider, DatabaseHistoricCorrectionsProvider)> Engine(UserDatabaseFixture db)
        {
            var userCorrections = new UpdatableDatabaseCorrectionProvider(db.Sql, CorrectionProviders.Users);
            await userCorrections.LoadCorrections;
            var history = new DatabaseHistoricCorrectionsProvider(db.Sql, db.Settings);
            var autoCorrect = new AutoCorrector(new CorrectableWordFilter(), new[] { new CorrectionSource(userCorrections) },
                new WhiteSpaceFormatter(new FullStopFormatter(new CapitalisationFormatter())));
            autoCorrect.AttemptedCorrection += (s, a) =>
            {
                if (a.CorrectionMade) history.Add(a.IncorrectWord, a.CorrectedWord, a.CorrectionSource.Name);
            };
            return (autoCorrect, userCorrections, history);
        }

        [Fact]
        public async Task TypedWordIsCorrectedFromTheUserDatabaseWithItsFormattingRestored()
        {
            using (var db = new UserDatabaseFixture())
            {
                var (autoCorrect, userCorrections, history) = await Engine(db);
                await userCorrections.AddCorrection("recieve", "receive");

                Assert.True(autoCorrect.TryCorrect(" Recieve. ", out var corrected));
                Assert.Equal(" Receive. ", corrected);
                await autoCorrect.LastAttemptedCorrectionEventDelivery;

                var recorded = Assert.Single(history.GetAll());
                Assert.Equal("receive", recorded.CorrectWord);
                Assert.Equal(CorrectionProviders.Users, recorded.CorrectionAttempts.Single().Source);

                Assert.False(autoCorrect.TryCorrect("received", out corrected));
                Assert.False(autoCorrect.TryCorrect("re", out corrected));
            }
        }

        [Fact]
        public async Task CorrectionIsRejectedByAFailingFilterOfItsSource()
        {
            using (var db = new UserDatabaseFixture())
            {
                var userCorrections = new UpdatableDatabaseCorrectionProvider(db.Sql, CorrectionProviders.Users);
                await userCorrections.LoadCorrections;
                await userCorrections.AddCorrection("teh", "the");
                var autoCorrect = new AutoCorrector(new CorrectableWordFilter(), new[] { new CorrectionSource(userCorrections, new Refuse()) }, new NullFormatter());
                AttemptedCorrectionsEventArgs attempt = null;
                autoCorrect.AttemptedCorrection += (s, a) => attempt = a;

                Assert.False(autoCorrect.TryCorrect("teh", out _));
                await autoCorrect.LastAttemptedCorrectionEventDelivery;
                Assert.Equal("refuse", attempt.FailedFilter.Name);
                Assert.False(attempt.CorrectionMade);
            }
        }

        [Fact]
        public async Task AddedCorrectionIsMadeAndKeptAndRemovedOneIsGone()
        {
            using (var db = new UserDatabaseFixture())
            {
                var userCorrections = new UpdatableDatabaseCorrectionProvider(db.Sql, CorrectionProviders.Users);
                await userCorrections.LoadCorrections;
                var history = new DatabaseHistoricCorrectionsProvider(db.Sql, db.Settings);
                var define = new AddCorrectionService(new NoSuggestions(), history, userCorrections);
                var remove = new RemoveCorrectionsService(history, userCorrections);

                await define.AddOrReplaceCorrection("becuase", "because");
                Assert.Equal("because", await define.GetCurrentCorrection("becuase"));
                Assert.Equal(new[] { "becuase" }, await define.GetIncorrectWordsMappedTo("because"));

                var reloaded = new UpdatableDatabaseCorrectionProvider(db.Sql, CorrectionProviders.Users);
                await reloaded.LoadCorrections;
                Assert.True(reloaded.TryCorrect("becuase", out var kept));
                Assert.Equal("because", kept);

                await remove.RemoveCorrection("because", new List<string> { "becuase" });
                Assert.Equal(string.Empty, await define.GetCurrentCorrection("becuase"));
                Assert.Empty(await define.GetIncorrectWordsMappedTo("because"));

                reloaded = new UpdatableDatabaseCorrectionProvider(db.Sql, CorrectionProviders.Users);
                await reloaded.LoadCorrections;
                Assert.False(reloaded.TryCorrect("becuase", out _));
            }
        }

        [Fact]
        public void HistoryCountsEachCorrectionAndTheTotalFollowsIt()
        {
            using (var db = new UserDatabaseFixture())
            {
                var history = new DatabaseHistoricCorrectionsProvider(db.Sql, db.Settings);
                var counter = new TotalCorrectionsCounter(history, db.Settings);

                history.Add("Teh", "the", CorrectionProviders.Users);
                history.Add("teh", "the", CorrectionProviders.Users);
                history.Add("hte", "the", CorrectionProviders.Intelligent);
                history.Add("The", "the", CorrectionProviders.Users);

                var the = Assert.Single(history.GetAll());
                Assert.Equal(3, the.Count);
                Assert.Equal(2, the.CorrectionAttempts.Single(a => a.IncorrectWord == "teh").Count);
                Assert.Equal(4, counter.TotalCorrections);
                Assert.Equal(4, db.Settings.GetOrDefault(UserSettingKeys.TotalWordCount, 0));

                history.StopCounting("the");
                Assert.False(history.GetAll().Single().IsCounting);

                history.ResetAllCountsFor("the");
                Assert.Equal(0, history.GetAll().Single().Count);

                history.Add("adn", "and", CorrectionProviders.Users);
                history.Delete("the");
                Assert.Equal("and", history.GetAll().Single().CorrectWord);
                Assert.Equal(1, db.Settings.GetOrDefault(UserSettingKeys.TotalWordCount, 0));
                Assert.Equal(5, new TotalCorrectionsCounter(history, db.Settings).DailyCorrections);
            }
        }

        [Fact]
        public void PlayButtonOfTheRemoveDialogIsEnabledAgainWhenThePronunciationFailsToPlay()
        {
            var previous = SynchronizationContext.Current;
            var context = new RecordingContext();
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                var dialog = new RemoveCorrectionViewModel("because", new List<string> { "becuase" },
                    new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IRemoveCorrections>(), new UnplayablePronunciation());

                dialog.PlayCorrectWordCommand.Execute(null);

                Assert.Empty(context.Escaped);
                Assert.True(dialog.PlayCorrectWordCommand.CanExecute(null));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        private class Refuse : ICorrectionFilter
        {
            public string Name => "refuse";
            public bool ValidateCorrection(string inputWord, string correctedWord) => false;
        }

        private class NoSuggestions : ISpellCheck
        {
            public ISuggestedCorrections GetSuggestedCorrections(string incorrectWord, int quantity, int maxDistance) => throw new NotSupportedException();
        }

        private class UnplayablePronunciation : IPronunciationProvider, IPlayablePronunciation
        {
            public bool HasPronunciation(string text) => true;
            public Task<IPlayablePronunciation> GetPronciation(string text) => Task.FromResult<IPlayablePronunciation>(this);
            public Task Play() => Task.FromException(new InvalidOperationException("no audio device"));
            public void UpdateRate(int newRate) { }
            public void UpdateVolume(int newVolume) { }
            public void Dispose() { }
        }

        /// <summary>
        /// Runs posted work at once and keeps what it throws, as an async void method's exception
        /// is posted here instead of crashing the test host.
        /// </summary>
        private class RecordingContext : SynchronizationContext
        {
            public readonly List<Exception> Escaped = new List<Exception>();

            public override void Post(SendOrPostCallback d, object state)
            {
                try
                {
                    d(state);
                }
                catch (Exception e)
                {
                    Escaped.Add(e);
                }
            }
        }
    }
}
