/*
 * Callback signatures for formatting a value as text and for per-row lookups on a source object.
 */
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Base.CustomDocument
{
	public delegate string FormatDelegate(object o);
	public delegate object GetObjectDelegate(object bo, int rowNumber);
    public delegate int? GetProdIdDelegate(object bo, int rowNumber);
}
