/*
 * Reports whether the current network connection is metered, as one boolean query.
 */
namespace AutoCorrect.Core.Updater
{
    public interface IMeteredConnection
    {
        bool IsConnectionMetered();
    }
}
