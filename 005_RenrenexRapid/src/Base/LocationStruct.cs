/*
 * Holds a location id together with a sublocation string as a serializable value type; being a
 * struct, it is copied on assignment, and its default value has id 0 and a null sublocation.
 */
using System;

namespace Renrenex.Rapid.Base
{
    [Serializable]
    public struct LocationStruct
    {
        private int locationId;
        private string sublocation;

        public int LocationId
        {
            get { return locationId; }
            set { locationId = value; }
        }

        public string Sublocation
        {
            get { return sublocation; }
            set { sublocation = value; }
        }

        public LocationStruct(int locationId, string sublocation)
        {
            this.locationId = locationId;
            this.sublocation = sublocation;
        }
    }
}
