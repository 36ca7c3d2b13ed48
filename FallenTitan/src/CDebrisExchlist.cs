using System.Collections.Generic;

/// <summary>
/// The holy marks the fragment shop offers.
/// </summary>
public class CDebrisExchlist
{
    public List<CDebrisWxchItem> items = new List<CDebrisWxchItem>();
}
