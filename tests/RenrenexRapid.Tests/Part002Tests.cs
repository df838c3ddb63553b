using DBPatch;
using Renrenex.Rapid.Base;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 002: DBPatch, which patches the database of the saved server.
	/// </summary>
	public class Part002Tests
	{
		public Part002Tests()
		{
			TestEnv.UseUnreachableServer();
		}

		[Fact]
		public void PatchDB_ReturnsCannotConnectToDB_AndLeavesTheRealDatabaseChosen_WhenTheServerIsUnreachable()
		{
			ConnectionTarget.Instance.SaveToRegistry(TestEnv.UnreachableServer, "pw", true);

			Assert.Equal(DBPatchHelper.ReturnCode.CannotConnectToDB, DBPatchHelper.PatchDB());

			// The patch works on the real data, never on the sample database, and saves that choice.
			Assert.False(ConnectionTarget.Instance.UseSample);
			ConnectionTarget.Instance.Initialize();
			Assert.False(ConnectionTarget.Instance.UseSample);
			Assert.Equal(TestEnv.UnreachableServer, ConnectionTarget.Instance.Hostname);
		}
	}
}
