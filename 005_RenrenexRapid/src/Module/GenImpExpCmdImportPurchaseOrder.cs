/*
 * Declares an empty serializable class with no base type and no members.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenImpExpCmdImportPurchaseOrder
    {
    }
}
