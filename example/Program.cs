/// <summary>
/// The host's start: registers AppConst into one Lua state, then runs in it each Lua file named on
/// the command line, in order. A Lua error is printed to standard error and ends the run.
/// </summary>
static class Program
{
	static int Main(string[] args)
	{
		using (LuaInterface.LuaState L = new LuaInterface.LuaState())
		{
			LuaFramework_AppConstWrap.Register(L);
			try
			{
				foreach (string file in args)
				{
					L.DoFile(file);
				}
			}
			catch (System.Exception e)
			{
				System.Console.Error.WriteLine(e.Message);
				return 1;
			}
		}
		return 0;
	}
}
