namespace AutoCorrect.Database
{
    public interface ISqlExecution : ISqlAsyncExecution, ISqlSynchronousExecution
    {
    }
}
