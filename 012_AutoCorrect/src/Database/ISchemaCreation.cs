/*
 * Non-public contract that creates the database schema from a connection string argument.
 */
namespace AutoCorrect.Database
{
    interface ISchemaCreation
    {
        void CreateSchema(string dBConnection);
    }
}
