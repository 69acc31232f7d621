using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoCorrect.Core;
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Formatting;
using AutoCorrect.Core.IntelligentWordCorrection;
using AutoCorrect.Core.Providers;
using AutoCorrect.UI.MVVM;
using AutoCorrect.UI.ViewModels;
using AutoCorrect.UI.ViewModels.Settings;
using AutoCorrect.Windows;
using AutoCorrect.Windows.InputHandling;
using AutoCorrect.Windows.IntelligentWordCorrection;
using Castle.DynamicProxy;
using GlobalAutoCorrect.Core.UserSettings;
using GlobalAutoCorrect.Windows.Hooks;
using Xunit;
using AutoCorrector = AutoCorrect.Core.GlobalAutoCorrect;

namespace Tests.AutoCorrect
{
    public class InputHandlingTests
    {
        private const int VK_BACK = 0x08, VK_SHIFT = 0x10, VK_LEFT = 0x25;

        private static KeyboardHookEventArgs Key(char character) => new KeyboardHookEventArgs(char.ToUpperInvariant(character), character, true);

        /// <summary>
        /// Feeds the keys the filter lets through to the word builder and returns the completed words.
        /// </summary>
        private static List<string> Type(WordBuilder builder, IKeyHandlerFilter filter, IEnumerable<KeyboardHookEventArgs> keys)
        {
            var words = new List<string>();
            foreach (var key in keys)
            {
                if (!filter.ShouldHandleKey())
                {
                    builder.ClearBuffer();
                }
                else if (builder.TryToCompleteWord(key, out var word))
                {
                    words.Add(word);
                }
            }

            return words;
        }

        private static async Task<AutoCorrector> CorrectingTeh(UserDatabaseFixture db)
        {
            var userCorrections = new UpdatableDatabaseCorrectionProvider(db.Sql, CorrectionProviders.Users);
            await userCorrections.LoadCorrections;
            await userCorrections.AddCorrection("teh", "the");
            return new AutoCorrector(new CorrectableWordFilter(), new[] { new CorrectionSource(userCorrections) },
                new WhiteSpaceFormatter(new FullStopFormatter(new CapitalisationFormatter())));
        }

        [Fact]
        public async Task KeysTypedBecomeTheWordThatIsThenCorrected()
        {
            using (var db = new UserDatabaseFixture())
            {
                var autoCorrect = await CorrectingTeh(db);
                var rules = new Rules { ShouldBeWatchingForCorrections = true };
                var filter = new KeyHandlerFilter(rules);
                var fullStopEndsWord = false;
                var builder = new WordBuilder(() => fullStopEndsWord);

                var keys = new List<KeyboardHookEventArgs> { new KeyboardHookEventArgs(VK_SHIFT, '\0', true) };
                keys.AddRange("Tehx".Select(Key));
                keys.Add(new KeyboardHookEventArgs(VK_BACK, '\b', true));
                keys.AddRange("..".Select(Key));
                keys.Add(new KeyboardHookEventArgs(VK_BACK, '\b', true));
                keys.Add(Key(' '));
                var words = Type(builder, filter, keys);

                Assert.Equal(new[] { "Teh. " }, words);
                Assert.True(autoCorrect.TryCorrect(words[0], out var corrected));
                Assert.Equal("The. ", corrected);

                fullStopEndsWord = true;
                Assert.Equal(new[] { "teh." }, Type(builder, filter, "teh.".Select(Key)));

                keys = "tx".Select(Key).ToList();
                keys.Add(new KeyboardHookEventArgs(VK_LEFT, '\0', true));
                keys.AddRange("eh ".Select(Key));
                Assert.Equal(new[] { "eh " }, Type(builder, filter, keys));

                rules.ExcludeFocusedElement = true;
                Assert.Empty(Type(builder, filter, "teh ".Select(Key)));
                rules.ExcludeFocusedElement = false;
                rules.ShouldBeWatchingForCorrections = false;
                Assert.Empty(Type(builder, filter, "teh ".Select(Key)));
            }
        }

        [Fact]
        public async Task PauseSpoilsOnlyAWordAlreadyBegun()
        {
            using (var db = new UserDatabaseFixture())
            {
                var autoCorrect = await CorrectingTeh(db);
                var rules = new Rules { ShouldBeWatchingForCorrections = true };
                var now = new DateTime(2024, 1, 1);
                var handler = new InputHandler(autoCorrect, new WordBuilder(() => false), new KeyHandlerFilter(rules),
                    new KeypressTimeTracker(TimeSpan.FromSeconds(5), () => now), rules, new NoClipboard(), new SleepInstance());

                // Typing "teh " after a pause is corrected: the end key is held back (the typing
                // that follows needs user32, which Mono lacks).
                bool Corrected(string typed)
                {
                    now = now.AddSeconds(10);
                    KeyboardHookEventArgs key = null;
                    foreach (var character in typed)
                    {
                        key = Key(character);
                        Record.Exception(() => handler.HandleKey(key));
                        now = now.AddMilliseconds(100);
                    }

                    return key.Handled;
                }

                Assert.True(Corrected("teh "));
                // A pause inside the word spoils it.
                Assert.False(Corrected("te") || Corrected("h "));
            }
        }

        [Fact]
        public void WordStaysMarkedInvalidUntilAnEndKeyWhenTheBuilderResetsThere()
        {
            var builder = new WordBuilder(() => false);
            builder.SetIsValidForCorrection(false);
            builder.TryToCompleteWord(Key('a'), out _);
            Assert.True(builder.ValidWordLength());
            Assert.False(builder.GetIsValidForCorrection());
            builder.TryToCompleteWord(Key(' '), out _);
            Assert.True(builder.GetIsValidForCorrection());

            builder.SetResetValidCorrectionOnEndKey(false);
            builder.SetIsValidForCorrection(false);
            builder.TryToCompleteWord(Key(' '), out _);
            Assert.False(builder.GetIsValidForCorrection());
            Assert.False(builder.ValidWordLength());
        }

        [Fact]
        public void KeypressIsValidOnlyWithinTheThresholdOfTheOneBefore()
        {
            var now = new DateTime(2024, 1, 1);
            var tracker = new KeypressTimeTracker(TimeSpan.FromSeconds(2), () => now);

            now = now.AddSeconds(2);
            Assert.True(tracker.IsKeypressValid());
            now = now.AddMilliseconds(1500);
            Assert.False(tracker.IsKeypressValid(out var above));
            Assert.Equal(1500, above);
            tracker.StartNewKeypressTimer();
            Assert.True(tracker.IsKeypressValid(out above));
            Assert.Equal(0, above);
        }

        [Fact]
        public void HotKeyRegistryRebindsRunsActionsAndTellsItsBindings()
        {
            var provider = new Provider();
            var registry = new HotKeyRegistry(provider);
            var binding = registry.CreateObservableBinding(HotKeyNames.PauseGAC);
            var heard = new List<string>();
            binding.HasChanged += (sender, args) => heard.Add(((HotKey)sender).ToString());
            var pressed = 0;
            registry.RegisterHotKeyAction(HotKeyNames.PauseGAC, () => pressed++);

            Assert.True(registry.TryRegisterHotKeyKeyBinding(HotKeyNames.PauseGAC, HotKeyModifiers.CONTROL | HotKeyModifiers.SHIFT, HotKeyKeys.P, "Pause", "Pauses"));
            Assert.False(registry.TryRegisterHotKeyKeyBinding(HotKeyNames.OpenWindow, HotKeyModifiers.NONE, HotKeyKeys.NONE, "Open", "Opens"));
            provider.Registered[0].press(null);
            Assert.True(registry.TryRegisterHotKeyKeyBinding(HotKeyNames.PauseGAC, HotKeyModifiers.NONE, HotKeyKeys.F5, "Pause", "Pauses"));
            registry.Invoke(HotKeyNames.PauseGAC);

            Assert.Equal(2, pressed);
            Assert.True(provider.Registered[0].unregistered);
            Assert.False(provider.Registered[1].unregistered);
            Assert.Equal(new[] { "Control + Shift + P", "F5" }, heard);
            Assert.Equal("F5", binding.HotKey.ToString());
            Assert.Equal(new[] { HotKeyNames.PauseGAC, HotKeyNames.OpenWindow }, registry.HotKeys.Select(h => h.Name).ToArray());
            binding.Dispose();
            registry.TryRegisterHotKeyKeyBinding(HotKeyNames.PauseGAC, HotKeyModifiers.ALT, HotKeyKeys.P, "Pause", "Pauses");
            Assert.Equal(2, heard.Count);
        }

        [Fact]
        public void SuggestionsWithinTheDistanceAreSplitNearestFirst()
        {
            var suggestions = new SuggestedCorrections(new[]
            {
                new SuggestedCorrection("them", 2), new SuggestedCorrection("the", 1), new SuggestedCorrection("ten", 3),
                new SuggestedCorrection("thee", 1), new SuggestedCorrection("tech", 9),
            }, 2, 3);

            Assert.Equal(new[] { "the", "thee" }, suggestions.Select(s => s.Word));
            Assert.Equal(new[] { "them", "ten" }, suggestions.More.Select(s => s.Word));
        }

        [Fact]
        public void ExcludeHotkeyOffersToExcludeTheProgramWhenTheStoredExcludeListIsNull()
        {
            using (var db = new UserDatabaseFixture())
            {
                db.Settings.Set(UserSettingKeys.UserApplicationExcludeList, SqlUserSettingsRepository.SerializeObject<ExcludedApplications>(null));
                var provider = new Provider();
                var hotKeys = new HotKeyRegistry(provider);
                var visualize = new Calls();
                new ApplicationExcludeSubModule(db.Settings, new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IVisualize>(visualize), hotKeys);
                hotKeys.TryRegisterHotKeyKeyBinding(HotKeyNames.DisableProcess, HotKeyModifiers.CONTROL | HotKeyModifiers.SHIFT, HotKeyKeys.X, "Exclude", "Excludes");

                provider.Registered[0].press(new HotKeyPressContext(IntPtr.Zero, "Notepad"));

                var dialog = (MessageAndDialogButtonsViewModel)Assert.Single(visualize.Made).Arguments[0];
                Assert.Equal("ConfirmExcludeApplication", dialog.Message.FormatString);
                dialog.Buttons.Single(b => b.IsDefault).Action.Execute(null);
                Assert.True(db.Settings.TryGet(UserSettingKeys.UserApplicationExcludeList, out ExcludedApplications excluded));
                Assert.Equal("Notepad", Assert.Single(excluded.ProcessNames));
            }
        }

        private class Rules : IInputHandlerRules
        {
            public bool ShouldBeWatchingForCorrections { get; set; }
            public bool ShouldUseSlowKey { get; set; }
            public bool ShouldDisableRedrawWhenCorrectingWord { get; set; }
            public bool ShouldUseFullStopAsEndKey { get; set; }
            public bool ShouldSendAltGr { get; set; }
            public bool ShouldClearCurrentWord { get; set; }
            public bool ShouldUseAlternateReplace { get; set; }
            public uint CurrentWindowThreadId { get; set; }
            public bool ExcludeFocusedElement { get; set; }
        }

        private class NoClipboard : IClipboard
        {
            public void Clear() => throw new NotSupportedException();
            public Task WaitForChange(TimeSpan timeout) => throw new NotSupportedException();
            public bool ContainsText => false;
            public string GetText() => throw new NotSupportedException();
            public IClipboardMemento GetMemento() => throw new NotSupportedException();
        }

        private class Provider : IHotKeyProvider
        {
            public readonly List<(Action<IHotKeyPressContext> press, bool unregistered)> Registered = new List<(Action<IHotKeyPressContext>, bool)>();

            public bool TryRegisterHotKey(HotKeyModifiers modifiers, HotKeyKeys virtualKey, Action<IHotKeyPressContext> onPress, out IDisposable registerDisposable)
            {
                var index = Registered.Count;
                Registered.Add((onPress, false));
                registerDisposable = new Unregister(() => Registered[index] = (Registered[index].press, true));
                return true;
            }

            private class Unregister : IDisposable
            {
                private readonly Action unregister;
                public Unregister(Action unregister) => this.unregister = unregister;
                public void Dispose() => unregister();
            }
        }

        /// <summary>
        /// Records the calls made on an interface proxy and does nothing else.
        /// </summary>
        private class Calls : IInterceptor
        {
            public readonly List<IInvocation> Made = new List<IInvocation>();
            public void Intercept(IInvocation invocation) => Made.Add(invocation);
        }
    }
}
