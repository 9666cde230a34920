// Stand-in for the LuaInterface runtime's calls into Lua, over KeraLua. None of them raises a Lua
// error from C#: a failed check throws a C# exception, and an error is handed back as a message
// on the stack with ErrorMark, which LuaState raises on the Lua side.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
	public static class LuaDLL
	{
		/// <summary>What a function returns to Lua after pushing an error message.</summary>
		internal const int ErrorMark = -1;

		public static int lua_gettop(IntPtr L)
		{
			return Lua.FromIntPtr(L).GetTop();
		}

		public static void lua_pushstring(IntPtr L, string str)
		{
			Lua.FromIntPtr(L).PushString(str);
		}

		public static void lua_pushinteger(IntPtr L, long n)
		{
			Lua.FromIntPtr(L).PushInteger(n);
		}

		public static void lua_pushnumber(IntPtr L, double n)
		{
			Lua.FromIntPtr(L).PushNumber(n);
		}

		public static void lua_pushboolean(IntPtr L, bool value)
		{
			Lua.FromIntPtr(L).PushBoolean(value);
		}

		/// <summary>Takes a number or a string that Lua converts to one.</summary>
		public static double luaL_checknumber(IntPtr L, int stackPos)
		{
			double? n = Lua.FromIntPtr(L).ToNumberX(stackPos);
			if (n == null)
			{
				throw ArgError(L, stackPos, "number");
			}
			return n.Value;
		}

		public static bool luaL_checkboolean(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.Type(stackPos) != LuaType.Boolean)
			{
				throw ArgError(L, stackPos, "boolean");
			}
			return lua.ToBoolean(stackPos);
		}

		public static int luaL_throw(IntPtr L, string message)
		{
			lua_pushstring(L, message);
			return ErrorMark;
		}

		public static int toluaL_exception(IntPtr L, Exception e)
		{
			return luaL_throw(L, e.Message);
		}

		internal static Exception ArgError(IntPtr L, int stackPos, string expected)
		{
			string got = Lua.FromIntPtr(L).TypeName(stackPos);
			return new ArgumentException("bad argument #" + stackPos + " (" + expected + " expected, got " + got + ")");
		}
	}

	public static class ToLua
	{
		/// <summary>Objects pushed to Lua; their userdata holds an index into this list.</summary>
		static readonly List<object> objects = new List<object>();

		/// <summary>The __tostring of objects: the C# ToString of the object at index 1.</summary>
		public static int op_ToString(IntPtr L)
		{
			Lua lua = Lua.FromIntPtr(L);
			lua.PushString(objects[Marshal.ReadInt32(lua.ToUserData(1))].ToString());
			return 1;
		}

		/// <summary>Pushes obj as a userdata whose metatable is its type's class table, if any.</summary>
		public static void PushObject(IntPtr L, object obj)
		{
			Lua lua = Lua.FromIntPtr(L);
			Marshal.WriteInt32(lua.NewUserData(sizeof(int)), objects.Count);
			objects.Add(obj);
			if (lua.GetField(LuaRegistry.Index, obj.GetType().FullName) == LuaType.Table)
			{
				lua.SetMetaTable(-2);
			}
			else
			{
				lua.Pop(1);
			}
		}

		public static string CheckString(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.Type(stackPos) != LuaType.String)
			{
				throw LuaDLL.ArgError(L, stackPos, "string");
			}
			return lua.ToString(stackPos, false);
		}
	}
}
