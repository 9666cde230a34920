/// <summary>
/// Exposes LuaFramework.AppConst to a ToLua Lua state as a class table with a zero-argument
/// constructor, numeric constants and static properties. Register must run first; it binds every
/// callback below between BeginClass and EndClass. Each getter pushes one value onto the Lua stack
/// and returns 1, and each setter reads the assigned value from stack slot 2, writes the matching
/// static field on AppConst and returns 0. Because those fields are static, a value set from Lua is
/// what every later C# reader and Lua getter sees. Every callback catches managed exceptions and
/// hands them to toluaL_exception, so failures come back to Lua as errors.
/// </summary>
public class LuaFramework_AppConstWrap
{
	/// <summary>
	/// Every RegFunction, RegVar and RegConstant call attaches to the class opened by BeginClass,
	/// so all of them must stay between BeginClass and EndClass; an entry registered after EndClass
	/// would not belong to AppConst.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.AppConst), typeof(object), null);
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateLuaFramework_AppConst));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// A null setter makes the entry read-only from Lua. osDir, FrameworkName, AppName,
		// LuaTempDir, AppPrefix, ExtName, AssetDir and FrameworkRoot all follow this pattern.
		L.RegVar("osDir", new LuaInterface.LuaCSFunction(get_osDir), null);
		// These constants are literal doubles written into this wrapper, not read from AppConst,
		// so Lua sees exactly these numbers; if the C# values change, these literals must be
		// changed to match.
		L.RegConstant("DebugMode", 0d);
		L.RegConstant("UpdateMode", 1d);
		L.RegConstant("LuaByteMode", 1d);
		L.RegConstant("LuaBundleMode", 0d);
		L.RegConstant("TimerInterval", 1d);
		// Registered as the number -1 as it stands; the wrapper attaches no meaning to the sign.
		L.RegConstant("GameFrameRate", -1d);
		L.RegVar("FrameworkName", new LuaInterface.LuaCSFunction(get_FrameworkName), null);
		L.RegVar("AppName", new LuaInterface.LuaCSFunction(get_AppName), null);
		L.RegVar("LuaTempDir", new LuaInterface.LuaCSFunction(get_LuaTempDir), null);
		L.RegVar("AppPrefix", new LuaInterface.LuaCSFunction(get_AppPrefix), null);
		L.RegVar("ExtName", new LuaInterface.LuaCSFunction(get_ExtName), null);
		L.RegVar("AssetDir", new LuaInterface.LuaCSFunction(get_AssetDir), null);
		// Entries from here to DownTimeOut have both accessors, so a Lua assignment such as
		// AppConst.IP = x goes through set_IP and changes the static field for all C# code as
		// well.
		L.RegVar("IP", new LuaInterface.LuaCSFunction(get_IP), new LuaInterface.LuaCSFunction(set_IP));
		L.RegVar("WebIP", new LuaInterface.LuaCSFunction(get_WebIP), new LuaInterface.LuaCSFunction(set_WebIP));
		L.RegVar("WebUrl", new LuaInterface.LuaCSFunction(get_WebUrl), new LuaInterface.LuaCSFunction(set_WebUrl));
		L.RegVar("WWWPath", new LuaInterface.LuaCSFunction(get_WWWPath), new LuaInterface.LuaCSFunction(set_WWWPath));
		L.RegVar("UserId", new LuaInterface.LuaCSFunction(get_UserId), new LuaInterface.LuaCSFunction(set_UserId));
		L.RegVar("SocketPort", new LuaInterface.LuaCSFunction(get_SocketPort), new LuaInterface.LuaCSFunction(set_SocketPort));
		L.RegVar("SocketAddress", new LuaInterface.LuaCSFunction(get_SocketAddress), new LuaInterface.LuaCSFunction(set_SocketAddress));
		L.RegVar("IsGoServer", new LuaInterface.LuaCSFunction(get_IsGoServer), new LuaInterface.LuaCSFunction(set_IsGoServer));
		L.RegVar("IsSproto", new LuaInterface.LuaCSFunction(get_IsSproto), new LuaInterface.LuaCSFunction(set_IsSproto));
		L.RegVar("DownTimeOut", new LuaInterface.LuaCSFunction(get_DownTimeOut), new LuaInterface.LuaCSFunction(set_DownTimeOut));
		L.RegVar("FrameworkRoot", new LuaInterface.LuaCSFunction(get_FrameworkRoot), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback on ahead-of-time
	/// compiled platforms; every callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLuaFramework_AppConst(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed to New. For example, AppConst.New()
			// gives 0 and returns one new object, while AppConst.New(5) gives 1 and takes the
			// error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.AppConst obj = new LuaFramework.AppConst();
				// The return value 1 tells Lua that one result, the pushed object, is on the
				// stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message, and its return value is passed
				// straight back to Lua.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.AppConst.New");
			}
		}
		catch (System.Exception e)
		{
			// Converting the exception here keeps managed exceptions from unwinding through native
			// Lua frames; the same catch appears in every callback below.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_osDir(System.IntPtr L)
	{
		try
		{
			// The pushed string is a literal in this wrapper, not a read of AppConst, so Lua gets
			// this value no matter what AppConst holds.
			LuaInterface.LuaDLL.lua_pushstring(L, "Android");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FrameworkName(System.IntPtr L)
	{
		try
		{
			// Like osDir, this value and the ones pushed by the next five getters are string
			// literals in this wrapper and do not track AppConst.
			LuaInterface.LuaDLL.lua_pushstring(L, "LuaFramework");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AppName(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "killboss");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LuaTempDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "Lua/");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AppPrefix(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "killboss_");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ExtName(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, ".unity3d");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AssetDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "StreamingAssets");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IP(System.IntPtr L)
	{
		try
		{
			// Unlike the literal getters above, this one reads the static field on each call, so
			// Lua sees the latest value, including one stored by set_IP.
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.AppConst.IP);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WebIP(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.AppConst.WebIP);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WebUrl(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.AppConst.WebUrl);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WWWPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.AppConst.WWWPath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UserId(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.AppConst.UserId);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SocketPort(System.IntPtr L)
	{
		try
		{
			// SocketPort is pushed as a Lua integer. The boolean and float getters below use
			// pushboolean and pushnumber to match their field types.
			LuaInterface.LuaDLL.lua_pushinteger(L, LuaFramework.AppConst.SocketPort);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SocketAddress(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.AppConst.SocketAddress);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsGoServer(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, LuaFramework.AppConst.IsGoServer);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsSproto(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, LuaFramework.AppConst.IsSproto);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DownTimeOut(System.IntPtr L)
	{
		try
		{
			// The float is widened to a Lua number, which a double holds without loss.
			LuaInterface.LuaDLL.lua_pushnumber(L, LuaFramework.AppConst.DownTimeOut);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FrameworkRoot(System.IntPtr L)
	{
		try
		{
			// FrameworkRoot is read live from AppConst like IP, but Lua cannot assign it because
			// it was registered without a setter.
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.AppConst.FrameworkRoot);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IP(System.IntPtr L)
	{
		try
		{
			// Slot 2 holds the value on the right of the Lua assignment, and slot 1 is not read.
			// Returning 0 means the setter leaves no results for Lua.
			LuaFramework.AppConst.IP = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WebIP(System.IntPtr L)
	{
		try
		{
			LuaFramework.AppConst.WebIP = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WebUrl(System.IntPtr L)
	{
		try
		{
			LuaFramework.AppConst.WebUrl = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WWWPath(System.IntPtr L)
	{
		try
		{
			LuaFramework.AppConst.WWWPath = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UserId(System.IntPtr L)
	{
		try
		{
			LuaFramework.AppConst.UserId = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SocketPort(System.IntPtr L)
	{
		try
		{
			// luaL_checknumber yields a double, and the int cast drops the fraction toward zero,
			// so 8080.9 is stored as port 8080 and -1.5 as -1.
			LuaFramework.AppConst.SocketPort = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SocketAddress(System.IntPtr L)
	{
		try
		{
			LuaFramework.AppConst.SocketAddress = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsGoServer(System.IntPtr L)
	{
		try
		{
			// The value in slot 2 is read as a C# bool. Every set_ method uses the same slot.
			LuaFramework.AppConst.IsGoServer = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsSproto(System.IntPtr L)
	{
		try
		{
			LuaFramework.AppConst.IsSproto = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DownTimeOut(System.IntPtr L)
	{
		try
		{
			// The double is narrowed to float, so values like 0.1 are stored with float precision
			// rather than the exact number Lua passed.
			LuaFramework.AppConst.DownTimeOut = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
