/*
 * Gives access to the connection manager registered under a fixed name, using the bulk-connection
 * timeout constant.
 */
namespace Renrenex.Rapid.Base
{
    public class BulkConnection
    {
        public const string BULK_CONNECTION_NAME = "BulkConnection";

        public static ConnectionManager GetManager()
        {
            return ConnectionManager.GetManager(BULK_CONNECTION_NAME,
                    Constants.BulkConnectionTimeout);
        }
    }
}
