namespace Obsalin
{
  /// <summary>
  /// Every field, coordinates included, is a string, so values pass through without number or
  /// culture conversion, and nothing checks their format or range.
  /// </summary>
  public class OlxShowroomAddress
  {
    /// <summary>
    /// Hiding the backing fields stops the debugger from listing each value twice.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _pincode;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _addressLine1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _addressLine2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _locality;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _city;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _state;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _latitude;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _longitude;

    /// <summary>
    /// Pincode alone is capitalised; Newtonsoft.Json matches keys ignoring case, so binding is
    /// unaffected.
    /// </summary>
    public string Pincode
    {
      get => _pincode;
      set => _pincode = value;
    }

    public string addressLine1
    {
      get => _addressLine1;
      set => _addressLine1 = value;
    }

    public string addressLine2
    {
      get => _addressLine2;
      set => _addressLine2 = value;
    }

    public string locality
    {
      get => _locality;
      set => _locality = value;
    }

    public string city
    {
      get => _city;
      set => _city = value;
    }

    public string state
    {
      get => _state;
      set => _state = value;
    }

    public string latitude
    {
      get => _latitude;
      set => _latitude = value;
    }

    public string longitude
    {
      get => _longitude;
      set => _longitude = value;
    }
  }
}
