/// <summary>
/// Makes a form value safe inside a '...' SQL literal and stores its line breaks as &lt;br/&gt;.
/// </summary>
public class re
{
    public static string replace(string str)
    {
        return str.Replace("'", "''").Replace("\r\n", "<br/>").Replace("\n", "<br/>");
    }
}
