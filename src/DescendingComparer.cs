namespace Demo.WindowsForms
{
    /// <summary>
    /// Held by MainForm as ComparerIpStatus; nothing in the program compares with it yet.
    /// </summary>
    class DescendingComparer
    {
    }
}
