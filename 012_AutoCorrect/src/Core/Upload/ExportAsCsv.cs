/*
 * Reads a SQLite table and renders it as comma-separated text: ForTable yields one line per row,
 * and ColumnNames gives a header line. Each call opens its own connection built from the supplied
 * one and disposes it when done.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using AutoCorrect.Database;

namespace AutoCorrect.Core.Upload;

public class ExportAsCsv : IExportAsCsv
{
    private readonly SQLiteConnection sqlConnection;

    public ExportAsCsv(SQLiteConnection sqlConnection)
    {
        this.sqlConnection = sqlConnection ?? throw new ArgumentNullException(nameof(sqlConnection));
    }

    /// <summary>
    /// An iterator: the query runs only when the result is enumerated, and the connection stays
    /// open until enumeration ends or the enumerator is disposed.
    /// </summary>
    public IEnumerable<string> ForTable(UserTableName tableName)
    {
        using (var sql = new SQLiteConnection(sqlConnection).OpenAndReturn())
        using (var command = new SQLiteCommand($"Select * from {tableName}", sql))
        using (var data = command.ExecuteReader())
        {
            while (data.Read())
            {
                var line = new StringBuilder();
                for (var i = 0; i < data.FieldCount; i++)
                {
                    if (i != 0)
                    {
                        line.Append(',');
                        // Values are appended with their default string form, so a database null
                        // adds nothing between the commas.
                        line.Append(data[i]);
                    }
                    else
                    {
                        line.Append(data[i]);
                    }
                }

                yield return line.ToString();
            }
        }
    }

    public string ColumnNames(UserTableName tableName)
    {
        var columnNames = new StringBuilder();
        using (var sql = new SQLiteConnection(sqlConnection).OpenAndReturn())
        using (var command = new SQLiteCommand($"PRAGMA table_info({tableName})", sql))
        {
            var reader = command.ExecuteReader();
            while (reader.Read())
            {
                if (columnNames.Length > 1)
                {
                    columnNames.Append(",");
                    columnNames.Append(reader[1]);
                }
                else
                {
                    columnNames.Append(reader[1]);
                }
            }
        }

        return columnNames.ToString();
    }
}
