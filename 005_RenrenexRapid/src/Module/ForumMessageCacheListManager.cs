/*
 * Exposes one shared instance of a manager built on GenForumMessageCacheListManager, created on
 * the first read of Instance.
 */
namespace Renrenex.Rapid.Module
{
  public class ForumMessageCacheListManager : GenForumMessageCacheListManager
  {
		private static ForumMessageCacheListManager _instance;

		public static ForumMessageCacheListManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ForumMessageCacheListManager();
				}
				return _instance;
			}
		}
  }
}
