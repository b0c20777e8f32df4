namespace Obsalin
{
  /// <summary>
  /// When read with Newtonsoft.Json, keys bind to these names ignoring case but not underscores, so
  /// renaming external_id stops it binding. Absent keys leave strings null and numbers zero.
  /// </summary>
  public class OlxUserImages
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _externalId;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _height;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private long _id;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _url;

    public string external_id
    {
      get => _externalId;
      set => _externalId = value;
    }

    public int height
    {
      get => _height;
      set => _height = value;
    }

    public long id
    {
      get => _id;
      set => _id = value;
    }

    public string url
    {
      get => _url;
      set => _url = value;
    }
  }
}
