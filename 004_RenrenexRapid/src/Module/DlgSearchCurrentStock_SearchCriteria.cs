/*
 * Holds the criteria for a current-stock search: location, sublocation, name, description, a
 * quantity range and an item id, each nullable so null means no value is set. Every criterion has
 * a matching Enable flag, true by default, and ResetSearchCriteria nulls only the criteria whose
 * flag is set, so a caller can turn a flag off to keep a preset value across resets.
 */
namespace Renrenex.Rapid.Module
{
  public class DlgSearchCurrentStock_SearchCriteria : Renrenex.Rapid.Base.ISearchDialogCriteria
  {
    #region Defaults
    /// <summary>
    /// With every flag true by default, a reset clears all criteria unless a caller turns a flag
    /// off.
    /// </summary>
    private bool _EnableLocationId = true;
    private bool _EnableSublocation = true;
    private bool _EnableName = true;
    private bool _EnableDescription = true;
    private bool _EnableQuantityTo = true;
    private bool _EnableQuantityFrom = true;
    private bool _EnableId = true;
    #endregion
    private int? _LocationId;
    private string _Sublocation;
    private string _Name;
    private string _Description;
    /// <summary>
    /// The two bounds are stored independently: nothing here checks that From is at most To, and
    /// either may be null on its own.
    /// </summary>
    private decimal? _QuantityFrom;
    private decimal? _QuantityTo;
    private Renrenex.Rapid.Base.ItemIdStruct? _Id;

    public string Sublocation
    {
      get
      {
        return _Sublocation;
      }
      set
      {
        _Sublocation = value;
      }
    }
    public int? LocationId
    {
      get
      {
        return _LocationId;
      }
      set
      {
        _LocationId = value;
      }
    }
    public string Name
    {
      get
      {
        return _Name;
      }
      set
      {
        _Name = value;
      }
    }
    public string Description
    {
      get
      {
        return _Description;
      }
      set
      {
        _Description = value;
      }
    }
    public decimal? QuantityFrom
    {
      get
      {
        return _QuantityFrom;
      }
      set
      {
        _QuantityFrom = value;
      }
    }
    public decimal? QuantityTo
    {
      get
      {
        return _QuantityTo;
      }
      set
      {
        _QuantityTo = value;
      }
    }
    public Renrenex.Rapid.Base.ItemIdStruct? Id
    {
      get
      {
        return _Id;
      }
      set
      {
        _Id = value;
      }
    }

    /// <summary>
    /// A flag is read only by ResetSearchCriteria, so setting one does not change its criterion at
    /// once.
    /// </summary>
    public bool EnableLocationId
    {
      get
      {
        return _EnableLocationId;
      }
      set
      {
        _EnableLocationId = value;
      }
    }
    public bool EnableSublocation
    {
      get
      {
        return _EnableSublocation;
      }
      set
      {
        _EnableSublocation = value;
      }
    }
    public bool EnableName
    {
      get
      {
        return _EnableName;
      }
      set
      {
        _EnableName = value;
      }
    }
    public bool EnableDescription
    {
      get
      {
        return _EnableDescription;
      }
      set
      {
        _EnableDescription = value;
      }
    }
    public bool EnableQuantityTo
    {
      get
      {
        return _EnableQuantityTo;
      }
      set
      {
        _EnableQuantityTo = value;
      }
    }
    public bool EnableQuantityFrom
    {
      get
      {
        return _EnableQuantityFrom;
      }
      set
      {
        _EnableQuantityFrom = value;
      }
    }
    public bool EnableId
    {
      get
      {
        return _EnableId;
      }
      set
      {
        _EnableId = value;
      }
    }


    #region ISearchDialogCriteria Members

    /// <summary>
    /// Example: with EnableLocationId false and LocationId 5, a reset leaves LocationId at 5 and
    /// sets the other six criteria to null. Each check is independent, so the order of the blocks
    /// does not matter.
    /// </summary>
    public void ResetSearchCriteria()
    {
      if (_EnableDescription)
      {
        _Description = null;
      }

      if (_EnableLocationId)
      {
        _LocationId = null;
      }

      if (_EnableName)
      {
        _Name = null;
      }

      if (_EnableQuantityFrom)
      {
        _QuantityFrom = null;
      }
      if (_EnableQuantityTo)
      {
        _QuantityTo = null;
      }

      if (_EnableSublocation)
      {
        _Sublocation = null;
      }
      if (_EnableId)
      {
        _Id = null;
      }
    }

    #endregion
  }
}
