/*
 * A value type pairing a version number string with a sequence of command strings; the properties
 * read and write the fields directly.
 */
using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Base
{
    public struct DBUpdate
    {
        private String versionNumber;
        private IEnumerable<String> updateCommands;

        public String VersionNumber
        {
            get { return versionNumber; }
            set { versionNumber = value; }
        }

        public IEnumerable<String> UpdateCommands
        {
            get { return updateCommands; }
            set { updateCommands = value; }
        }

        /// <summary>
        /// A default DBUpdate leaves both fields null, so this constructor is how both get set
        /// together.
        /// </summary>
        public DBUpdate(String versionNumber, IEnumerable<String> updateCommands)
        {
            this.versionNumber = versionNumber;
            this.updateCommands = updateCommands;
        }
    }
}
