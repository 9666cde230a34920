// Stand-in for the LuaInterface runtime that the Lua bindings are written against. It holds only
// what they and the host call, over a real Lua 5.4 from KeraLua.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
	/// <summary>
	/// A C# function that Lua calls. It returns the count of values it pushed, or, after pushing an
	/// error message, the mark that LuaDLL.luaL_throw returns.
	/// </summary>
	public delegate int LuaCSFunction(IntPtr L);

	/// <summary>
	/// Marks a static method that native Lua calls back.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}

	/// <summary>
	/// One Lua state with the standard libraries, into which bindings register class tables.
	/// </summary>
	public class LuaState : IDisposable
	{
		/// <summary>
		/// Lua helpers. wrap raises on the Lua side the error that a C# function reports, since a
		/// Lua error raised from C# breaks the runtime. newclass builds a class table under its
		/// namespace; the table is also the metatable of the class's objects.
		/// </summary>
		const string Support = @"
local function wrap(f)
	return function(...)
		local r = table.pack(f(...))
		if r[1] then return table.unpack(r, 2, r.n) end
		error(r[2], 0)
	end
end
local function newclass(ns, name, base)
	local t = _G
	for part in ns:gmatch('[^.]+') do
		t[part] = t[part] or {}
		t = t[part]
	end
	local cls, get, set = {}, {}, {}
	cls.__index = function(o, k)
		local v = rawget(cls, k)
		if v ~= nil then return v end
		if get[k] then return get[k](o) end
		if base then return base.__index(o, k) end
	end
	cls.__newindex = function(o, k, v)
		if set[k] then return set[k](o, v) end
		if base then return base.__newindex(o, k, v) end
		error('field or property ' .. tostring(k) .. ' cannot be written', 2)
	end
	setmetatable(cls, { __index = cls.__index, __newindex = cls.__newindex })
	t[name] = cls
	return cls, get, set
end
return wrap, newclass";

		readonly Lua lua = new Lua();
		/// <summary>Every delegate handed to Lua, kept alive as long as the state.</summary>
		readonly List<LuaFunction> functions = new List<LuaFunction>();
		readonly int wrapRef;
		readonly int newClassRef;
		/// <summary>Stack index of the class table being built; its getters and setters follow.</summary>
		int classIndex;

		public LuaState()
		{
			lua.LoadString(Support, "LuaState");
			lua.Call(0, 2);
			newClassRef = lua.Ref(LuaRegistry.Index);
			wrapRef = lua.Ref(LuaRegistry.Index);
		}

		/// <summary>
		/// Starts the class table of type, named name or the type's name. Objects of the type that
		/// ToLua.PushObject pushes get it as their metatable.
		/// </summary>
		public void BeginClass(Type type, Type baseType, string name)
		{
			lua.RawGetInteger(LuaRegistry.Index, newClassRef);
			lua.PushString(type.Namespace ?? string.Empty);
			lua.PushString(name ?? type.Name);
			lua.GetField(LuaRegistry.Index, baseType.FullName);
			lua.Call(3, 3);
			classIndex = lua.GetTop() - 2;
			lua.PushCopy(classIndex);
			lua.SetField((int)LuaRegistry.Index, type.FullName);
		}

		public void RegFunction(string name, LuaCSFunction func)
		{
			PushFunction(func);
			RawSetField(classIndex, name);
		}

		/// <summary>
		/// Registers a name whose reads call get and whose writes call set; with no set, a write
		/// raises a Lua error.
		/// </summary>
		public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
		{
			if (get != null)
			{
				PushFunction(get);
				RawSetField(classIndex + 1, name);
			}
			if (set != null)
			{
				PushFunction(set);
				RawSetField(classIndex + 2, name);
			}
		}

		public void RegConstant(string name, double d)
		{
			lua.PushNumber(d);
			RawSetField(classIndex, name);
		}

		public void EndClass()
		{
			lua.SetTop(classIndex - 1);
		}

		/// <summary>
		/// Runs a Lua file; a Lua error becomes a C# exception with its message.
		/// </summary>
		public void DoFile(string fileName)
		{
			int top = lua.GetTop();
			bool failed = lua.DoFile(fileName);
			string message = failed ? lua.ToString(-1, false) : null;
			lua.SetTop(top);
			if (failed)
			{
				throw new Exception(message);
			}
		}

		public void Dispose()
		{
			lua.Dispose();
		}

		/// <summary>
		/// Sets the value on top of the stack as table[name], bypassing metamethods, and pops it.
		/// </summary>
		void RawSetField(int table, string name)
		{
			lua.PushString(name);
			lua.Insert(-2);
			lua.RawSet(table);
		}

		/// <summary>
		/// Pushes func as a Lua function, through wrap, so that an error it reports is raised in Lua.
		/// </summary>
		void PushFunction(LuaCSFunction func)
		{
			LuaFunction call = L => Call(L, func);
			functions.Add(call);
			lua.RawGetInteger(LuaRegistry.Index, wrapRef);
			lua.PushCFunction(call);
			lua.Call(1, 1);
		}

		/// <summary>
		/// Calls func for Lua, letting no exception out. Returns true before func's results, or false
		/// and the error message.
		/// </summary>
		static int Call(IntPtr L, LuaCSFunction func)
		{
			int count;
			try
			{
				count = func(L);
			}
			catch (Exception e)
			{
				count = LuaDLL.toluaL_exception(L, e);
			}
			Lua lua = Lua.FromIntPtr(L);
			if (count == LuaDLL.ErrorMark)
			{
				lua.PushBoolean(false);
				lua.Insert(-2);
				return 2;
			}
			lua.PushBoolean(true);
			lua.Insert(-count - 1);
			return count + 1;
		}
	}
}
