/// <summary>
/// One &lt;Item&gt; of an ItemContainer's &lt;Items&gt; list; no script reads its contents.
/// </summary>
public class Item {
}
