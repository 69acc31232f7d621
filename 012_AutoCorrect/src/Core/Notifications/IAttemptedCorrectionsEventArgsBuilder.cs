using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Providers;

namespace AutoCorrect.Core.Notifications
{
    public interface IAttemptedCorrectionsEventArgsBuilder
    {
        IAttemptedCorrectionsEventArgsBuilder AddCorrectionMade(bool correctionMade);
        IAttemptedCorrectionsEventArgsBuilder AddInput(string inputWord);
        IAttemptedCorrectionsEventArgsBuilder AddOutput(string outputWord);
        IAttemptedCorrectionsEventArgsBuilder AddUnsuccessfulProviders(ICorrectionProvider correctionProvider);
        IAttemptedCorrectionsEventArgsBuilder AddCorrectionSource(ICorrectionProvider correctionSource);
        IAttemptedCorrectionsEventArgsBuilder AddFailedFilter(ICorrectionFilter failedFilter);
        AttemptedCorrectionsEventArgs Build();
    }
}
