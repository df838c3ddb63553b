/*
 * Serializable class whose only member is an empty parameterless constructor.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenImpExpCmdImportBom
    {
        public GenImpExpCmdImportBom()
        {
        }
    }
}
