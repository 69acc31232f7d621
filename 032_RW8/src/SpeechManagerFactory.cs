/*
 * Builds the speech manager. It picks a text-to-speech provider, either SAPI alone or SAPI
 * combined with a web service whose voices come from Voices\Voices.json. It then wraps that
 * provider, the preferences and the voice filter in a TextToSpeechComponentAdapter.
 */
using Speech.Objects;
using System;
using System.IO;
using Jalnetro.Components.TextToSpeech;

namespace RW8
{
    internal class SpeechManagerFactory
    {
        public SpeechManagerFactory()
        {
        }

        internal ISpeechManager CreateSpeechManager(IPreferences preferences, string protectedVoicesRegistryPath, bool UseOnlineVoices, bool UseAiVoiceEngines, VoicesFilter voicesFilter, Jalnetro.Components.TextToSpeech.Configuration.TextToSpeechAppSettings ttsAppSettings)
        {
            ITextToSpeechProvider textToSpeechProvider;

            if (UseOnlineVoices)
            {
                // The voice list path is resolved against the application base directory, so it
                // does not depend on the current working directory.
                string voicesJsonFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Voices\Voices.json");

                textToSpeechProvider =
                SpeechFactory.CreateCOMSAPIAndWebServiceProvider(protectedVoicesRegistryPath, voicesJsonFile, UseAiVoiceEngines, ttsAppSettings);
            }
            else
            {
                // On this path only the registry path is used, so UseAiVoiceEngines and
                // ttsAppSettings have no effect when online voices are off.
                textToSpeechProvider = SpeechFactory.CreateCOMSAPIProvider(protectedVoicesRegistryPath);
            }

            return CreateComponentsTextToSpeechComponent(preferences, textToSpeechProvider, voicesFilter);
        }

        private ISpeechManager CreateComponentsTextToSpeechComponent(IPreferences preferences, ITextToSpeechProvider textToSpeechProvider, VoicesFilter voicesFilter)
        {
            return new TextToSpeechComponentAdapter(preferences, textToSpeechProvider, voicesFilter);
        }
    }
}
