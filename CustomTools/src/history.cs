/// <summary>
/// One page of a visitor's earlier visits, as shown in the History tab: the page and the time it
/// was seen.
/// </summary>
public class history
{
	public string page = "";
	public string time = "";
}
