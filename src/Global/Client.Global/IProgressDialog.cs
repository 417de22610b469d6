namespace PELDEBEX.Client.Global
{
    /// <summary>A dialog that shows the steps of a long job.</summary>
    public interface IProgressDialog
    {
        void Step(string text);

        void close();
    }
}
