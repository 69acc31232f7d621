/*
 * Exports a user table as CSV text: one string of column names, plus a sequence of strings for the
 * table's contents.
 */
using System.Collections.Generic;
using AutoCorrect.Database;

namespace AutoCorrect.Core.Upload
{
    public interface IExportAsCsv
    {
        IEnumerable<string> ForTable(UserTableName tableName);
        string ColumnNames(UserTableName tableName);
    }
}
