namespace LuaFramework
{
	/// <summary>
	/// The app's settings, which LuaFramework_AppConstWrap hands to Lua. The settings start empty;
	/// the host or a script sets them.
	/// </summary>
	public class AppConst
	{
		public const string FrameworkName = "LuaFramework";

		public static string IP = string.Empty;
		public static string WebIP = string.Empty;
		public static string WebUrl = string.Empty;
		public static string WWWPath = string.Empty;
		public static string UserId = string.Empty;
		public static int SocketPort = 0;
		public static string SocketAddress = string.Empty;
		public static bool IsGoServer = false;
		public static bool IsSproto = false;
		/// <summary>Download timeout in seconds.</summary>
		public static float DownTimeOut = 10f;

		/// <summary>
		/// The framework's folder under the folder the program runs from, worked out on each read.
		/// </summary>
		public static string FrameworkRoot
		{
			get { return System.IO.Path.Combine(System.AppContext.BaseDirectory, FrameworkName); }
		}
	}
}
