namespace MIRIVEL
{
    /// <summary>The type of App's tree fields, which nothing fills.</summary>
    public class TreeViewItem
    {
    }
}
