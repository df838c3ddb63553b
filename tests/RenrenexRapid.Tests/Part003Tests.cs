/*
 * Calls two file procedures and a byte converter directly as .NET methods, with no SQL Server
 * involved. The file test works in a new folder under the temp path, which the finally block
 * always deletes together with whatever is left in it.
 */
using System.IO;

using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 003: the SQL CLR procedures that do plain .NET work (SQL Server is their host).
	/// </summary>
	public class Part003Tests
	{
		[Fact]
		public void SaveFile_WritesTheBytes_AndDeleteTempRestoreFile_RemovesOnlyTheRestoreFile()
		{
			string dir = Path.Combine(Path.GetTempPath(), "rr-clr-" + Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			try
			{
				string restoreFile = Path.Combine(dir, "inFlowRestore.temp");
				string backup = Path.Combine(dir, "inFlow_autobak.ifi");
				StoredProcedures.CLR_SaveFile(new byte[] { 1, 2, 3 }, restoreFile);
				// A second file next to the restore file proves that the delete looks at that one
				// file name and not at the whole folder.
				StoredProcedures.CLR_SaveFile(new byte[] { 9 }, backup);
				Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(restoreFile));

				StoredProcedures.CLR_DeleteTempRestoreFile(dir);
				Assert.False(File.Exists(restoreFile));
				Assert.True(File.Exists(backup));

				// Nothing to delete is no error.
				StoredProcedures.CLR_DeleteTempRestoreFile(dir);
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void ConvertCommaDelimitedIntegersToImage_FlagsTheListAndWritesEachNumberBigEndian()
		{
			// The expected image is the byte 'e', then four bytes per entry, most significant
			// first. 1 gives 0,0,0,1. " -2" is read despite its leading space and gives its two's
			// complement FF FF FF FE. "x" gives four zero bytes. 65536 (0x10000) gives 0,1,0,0.
			byte[] image = StoredProcedures.CLR_ConvertCommaDelimitedIntegersToImage("1, -2,x,65536");

			Assert.Equal(new byte[]
			{
				(byte)'e',
				0, 0, 0, 1,
				0xFF, 0xFF, 0xFF, 0xFE,
				0, 0, 0, 0, // not a number
				0, 1, 0, 0,
			}, image);
		}
	}
}
