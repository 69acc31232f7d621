/*
 * Names four user tables; IExportAsCsv takes these values to choose a table.
 */
namespace AutoCorrect.Database
{
    public enum UserTableName
    {
        AutoCorrections,
        IAC_banned,
        UserData,
        CorrectionCount,
    }
}
