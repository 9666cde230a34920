/*
 * Each Run registers the AppConst binding into a new LuaState and runs its scripts there, each
 * with a shared prelude and written to a temp file. A Lua error comes out of DoFile as an
 * exception and fails the test. Scripts check values with eq, and check error paths with fails,
 * which returns the pcall message. xUnit builds one instance per test and disposes it afterwards,
 * so the four static fields captured at construction are restored after each test.
 */
using System;
using System.IO;
using LuaFramework;
using LuaInterface;
using Xunit;

/// <summary>
/// Runs Lua scripts against AppConst registered in a stand-in LuaState. The fields are static, so
/// all tests stay in this class, which puts back what they change.
/// </summary>
public class AppConstWrapTests : IDisposable
{
	/// <summary>
	/// eq raises at level 2 so the message points at the failing script line; fails returns the
	/// error text so a script can compare it.
	/// </summary>
	const string Prelude = @"
local C = LuaFramework.AppConst
local function eq(a, b) if a ~= b then error(tostring(a) .. ' ~= ' .. tostring(b), 2) end end
local function fails(f) local ok, err = pcall(f) if ok then error('no error', 2) end return err end
";

	/// <summary>
	/// Captured before the test body runs; only these four fields are put back in Dispose.
	/// </summary>
	readonly string ip = AppConst.IP;
	readonly int socketPort = AppConst.SocketPort;
	readonly bool isGoServer = AppConst.IsGoServer;
	readonly float downTimeOut = AppConst.DownTimeOut;

	public void Dispose()
	{
		AppConst.IP = ip;
		AppConst.SocketPort = socketPort;
		AppConst.IsGoServer = isGoServer;
		AppConst.DownTimeOut = downTimeOut;
	}

	/// <summary>Registers AppConst into a new state and runs each script in it, in order.</summary>
	static void Run(params string[] scripts)
	{
		using (LuaState L = new LuaState())
		{
			LuaFramework_AppConstWrap.Register(L);
			foreach (string script in scripts)
			{
				// Scripts go through a temp file because LuaState only offers DoFile; finally
				// removes it even when the script raises. Scripts in one Run share the state, so a
				// later script sees what an earlier one set.
				string path = Path.GetTempFileName();
				File.WriteAllText(path, Prelude + script);
				try
				{
					L.DoFile(path);
				}
				finally
				{
					File.Delete(path);
				}
			}
		}
	}

	[Fact]
	public void RegisterPutsTheClassTableUnderItsNamespace()
	{
		Run("eq(type(LuaFramework), 'table') eq(type(C), 'table')");
	}

	[Fact]
	public void NewWithNoArgumentsReturnsAnInstance()
	{
		Run("eq(type(C.New()), 'userdata')");
	}

	[Fact]
	public void TostringGivesTheObjectsToString()
	{
		Run("eq(tostring(C.New()), 'LuaFramework.AppConst')");
	}

	[Fact]
	public void ConstantsArePlainNumbersInTheTable()
	{
		// The rawget shows constants are raw fields of the class table, so an assignment replaces
		// them in Lua without touching C#.
		Run(@"
eq(C.DebugMode, 0) eq(C.UpdateMode, 1) eq(C.LuaByteMode, 1) eq(C.LuaBundleMode, 0)
eq(C.TimerInterval, 1) eq(C.GameFrameRate, -1) eq(rawget(C, 'GameFrameRate'), -1)
C.DebugMode = 5 eq(C.DebugMode, 5)");
	}

	[Fact]
	public void ReadOnlyNamesGiveTheirValues()
	{
		// Backslashes are doubled so a Windows path survives inside the single-quoted Lua string.
		Run(@"
eq(C.osDir, 'Android') eq(C.FrameworkName, 'LuaFramework') eq(C.AppName, 'killboss')
eq(C.LuaTempDir, 'Lua/') eq(C.AppPrefix, 'killboss_') eq(C.ExtName, '.unity3d')
eq(C.AssetDir, 'StreamingAssets') eq(C.New().AppName, 'killboss')
eq(C.FrameworkRoot, '" + AppConst.FrameworkRoot.Replace("\\", "\\\\") + "')");
	}

	[Fact]
	public void SettingsWrittenFromLuaLandInTheStaticFields()
	{
		Run(@"
C.IP = '10.0.0.1' C.New().IsGoServer = true C.SocketPort = 8080.9 C.DownTimeOut = 2.5
eq(math.type(C.SocketPort), 'integer')",
			"eq(C.IP, '10.0.0.1') eq(C.New().IsGoServer, true) eq(C.SocketPort, 8080) eq(C.DownTimeOut, 2.5)");
		Assert.Equal("10.0.0.1", AppConst.IP);
		Assert.True(AppConst.IsGoServer);
		Assert.Equal(8080, AppConst.SocketPort);
		Assert.Equal(2.5f, AppConst.DownTimeOut);
	}

	// The error paths that the jobs rest on.

	[Fact]
	public void StringSetterRejectsANumberAndTheStateGoesOn()
	{
		AppConst.IP = "a";
		// Argument #2 because the setter gets the object first and the value second; the error is
		// raised in Lua, so the state keeps running and IP keeps 'a'.
		Run(@"
eq(fails(function() C.IP = 5 end), 'bad argument #2 (string expected, got number)')
eq(C.IP, 'a') C.IP = 'b' eq(C.IP, 'b')");
		Assert.Equal("b", AppConst.IP);
	}

	[Fact]
	public void BooleanSetterRejectsANumber()
	{
		AppConst.IsGoServer = false;
		Run("fails(function() C.IsGoServer = 1 end) eq(C.IsGoServer, false)");
		Assert.False(AppConst.IsGoServer);
	}

	[Fact]
	public void NumberSetterRejectsAWord()
	{
		AppConst.SocketPort = 7;
		Run("fails(function() C.SocketPort = 'abc' end) eq(C.SocketPort, 7)");
		Assert.Equal(7, AppConst.SocketPort);
	}

	[Fact]
	public void NewWithAnArgumentRaisesAndBuildsNothing()
	{
		Run(@"
eq(fails(function() C.New(1) end), 'invalid arguments to ctor method: LuaFramework.AppConst.New')");
	}

	[Fact]
	public void NameWithNoSetterRejectsAWrite()
	{
		Run(@"
local root = C.FrameworkRoot
fails(function() C.AppName = 'x' end) fails(function() C.New().FrameworkRoot = 'x' end)
eq(C.AppName, 'killboss') eq(C.FrameworkRoot, root)");
	}
}
