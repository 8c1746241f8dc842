// Stands in for the engine: the program that embeds Mono and runs the game's scripts. It loads
// Game.dll, registers every InternalCall method in it with Mono as a native no-op answering zero
// of the method's return kind (or with the managed stand-in "<Type>Native" where stubs/ has one),
// then calls AldaRix.EngineFramework's private static hooks as the engine does.
// Usage: Host.exe [Game.dll] [--frames N] [--fps N] [--level NAME]
//   [--key NAME:EVENT] [--axis NAME:VALUE] [--click X,Y] [--pause] [--resume] [--wait N]
// Input is delivered in the order given, one item before each frame's OnUpdate; --wait N lets N
// frames pass with none.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace Host
{
    public static class InternalCalls
    {
        [DllImport("__Internal")] static extern void mono_add_internal_call(string name, IntPtr method);
        [DllImport("__Internal")] static extern void mono_dangerous_add_raw_internal_call(string name, IntPtr method);
        [DllImport("__Internal")] static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);
        [DllImport("libgcc_s.so.1")] static extern void __clear_cache(IntPtr begin, IntPtr end);

        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
        static readonly bool Arm64 = RuntimeInformation.ProcessArchitecture == Architecture.Arm64;
        static readonly HashSet<Assembly> done = new HashSet<Assembly>();
        static readonly Dictionary<int, IntPtr> stubs = new Dictionary<int, IntPtr>();
        static IntPtr page;
        static int used = 4096; // of page

        // Registers every InternalCall method of the assembly with Mono, once. Call it before any
        // method that calls one is JIT-compiled.
        public static void Register(Assembly game)
        {
            lock (done)
            {
                if (!done.Add(game))
                    return;
                Type[] types;
                try { types = game.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                var icalls = types.SelectMany(t => t.GetMethods(All).Cast<MethodBase>().Concat(t.GetConstructors(All)))
                    .Where(m => (m.MethodImplementationFlags & MethodImplAttributes.InternalCall) != 0);
                foreach (var overloads in icalls.GroupBy(m => Name(m.DeclaringType) + "::" + m.Name))
                {
                    var stub = overloads.Select(m => Stub((m as MethodInfo)?.ReturnType ?? typeof(void))).ToArray();
                    // Mono tries "Type::Method(sig)" before "Type::Method": overloads that need different stubs get the first.
                    if (stub.Distinct().Count() > 1)
                        foreach (var (m, s) in overloads.Zip(stub, (m, s) => (m, s)))
                            mono_add_internal_call(overloads.Key + "(" + string.Join(",", m.GetParameters().Select(p => Desc(p.ParameterType))) + ")", s);
                    mono_add_internal_call(overloads.Key, stub[0]);
                    // A stand-in "<Type>Native" in the game's stubs with a static method of the same name and
                    // parameters answers the call in managed code (raw: it runs without leaving managed mode).
                    foreach (var m in overloads)
                    {
                        var native = game.GetType(m.DeclaringType.FullName + "Native")?.GetMethod(m.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, m.GetParameters().Select(p => p.ParameterType).ToArray(), null);
                        if (native != null)
                            mono_dangerous_add_raw_internal_call(overloads.Key + "(" + string.Join(",", m.GetParameters().Select(p => Desc(p.ParameterType))) + ")", native.MethodHandle.GetFunctionPointer());
                    }
                }
            }
        }

        // Mono's names: "Namespace.Outer/Inner", parameters as "int", "single", "string", "ZalbeRia.Vector3&" ...
        static string Name(Type t) => t.IsNested ? Name(t.DeclaringType) + "/" + t.Name : t.Namespace == null ? t.Name : t.Namespace + "." + t.Name;

        static readonly Dictionary<Type, string> prims = new Dictionary<Type, string> {
            { typeof(bool), "bool" }, { typeof(char), "char" }, { typeof(sbyte), "sbyte" }, { typeof(byte), "byte" }, { typeof(short), "int16" },
            { typeof(ushort), "uint16" }, { typeof(int), "int" }, { typeof(uint), "uint" }, { typeof(long), "long" }, { typeof(ulong), "ulong" },
            { typeof(float), "single" }, { typeof(double), "double" }, { typeof(IntPtr), "intptr" }, { typeof(UIntPtr), "uintptr" },
            { typeof(string), "string" }, { typeof(object), "object" } };

        static string Desc(Type t) => t.IsByRef ? Desc(t.GetElementType()) + "&" : t.IsArray ? Desc(t.GetElementType()) + "[]"
            : t.IsPointer ? Desc(t.GetElementType()) + "*" : prims.TryGetValue(t, out var p) ? p : Name(t);

        // Native no-op for a return type. Values, references and structs of up to 16 bytes (and, on
        // arm64, structs of up to four floats or doubles) come back in registers, which the no-op
        // zeroes; a larger struct comes back through a pointer the caller passes (rdi / x8), which
        // the no-op fills with zeros.
        static IntPtr Stub(Type t)
        {
            int size = t.IsValueType && !t.IsPrimitive && !t.IsEnum && t != typeof(void) ? Marshal.SizeOf(t) : 0;
            if (size <= 16 || Arm64 && Leaves(t).Count() <= 4 && Leaves(t).All(l => l == Leaves(t).First() && (l == typeof(float) || l == typeof(double))))
                size = 0;
            if (stubs.TryGetValue(size, out var stub))
                return stub;
            var code = Arm64
                ? (size == 0 ? new uint[] { 0xd2800000, 0xd2800001, 0x2f00e400, 0x2f00e401, 0x2f00e402, 0x2f00e403, 0xd65f03c0 }
                    : new uint[] { 0xaa0803e0, 0xd2800009 | (uint)size << 5, 0xb4000089, 0x3800151f, 0xd1000529, 0x17fffffd, 0xd65f03c0 })
                    .SelectMany(BitConverter.GetBytes).ToArray()
                : size == 0 ? new byte[] { 0x31, 0xc0, 0x31, 0xd2, 0x0f, 0x57, 0xc0, 0x0f, 0x57, 0xc9, 0xc3 }
                    : new byte[] { 0x48, 0x89, 0xfa, 0x31, 0xc0, 0xb9 }.Concat(BitConverter.GetBytes(size)).Concat(new byte[] { 0xf3, 0xaa, 0x48, 0x89, 0xd0, 0xc3 }).ToArray();
            if (used + 64 > 4096)
                (page, used) = (mmap(IntPtr.Zero, (UIntPtr)4096, 7 /* read, write, exec */, 0x22 /* private, anonymous */, -1, IntPtr.Zero), 0);
            stub = page + used;
            used += 64;
            Marshal.Copy(code, 0, stub, code.Length);
            __clear_cache(stub, stub + code.Length);
            return stubs[size] = stub;
        }

        static IEnumerable<Type> Leaves(Type t) => t.IsPrimitive || !t.IsValueType ? new[] { t }
            : t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SelectMany(f => Leaves(f.FieldType));
    }

    public static class Program
    {
        const BindingFlags Hook = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static;

        public static int Main(string[] args)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Game.dll"), level = "Main";
            int frames = 60, fps = 30;
            var input = new Queue<(string hook, string arg)>();
            for (int i = 0; i < args.Length; i++)
                switch (args[i])
                {
                    case "--frames": frames = int.Parse(args[++i]); break;
                    case "--fps": fps = int.Parse(args[++i]); break;
                    case "--level": level = args[++i]; break;
                    case "--key": input.Enqueue(("OnPCInputKey", args[++i])); break;
                    case "--axis": input.Enqueue(("OnPCInputAxis", args[++i])); break;
                    case "--click": input.Enqueue(("OnSlateClick", args[++i])); break;
                    case "--pause": input.Enqueue(("OnApplicationPaused", null)); break;
                    case "--resume": input.Enqueue(("OnApplicationResume", null)); break;
                    case "--wait": for (int n = int.Parse(args[++i]); n > 0; n--) input.Enqueue((null, null)); break;
                    default: path = args[i]; break;
                }
            var game = Assembly.LoadFrom(path);
            InternalCalls.Register(game);
            return Run(game.GetType("AldaRix.EngineFramework", true), level, frames, fps, input);
        }

        static int Run(Type engine, string level, int frames, int fps, Queue<(string hook, string arg)> input)
        {
            try
            {
                Call(engine, "OnApplicationStart");
                Call(engine, "OnLevelLoaded", level);
                Call(engine, "OnLevelStart");
                var clock = Stopwatch.StartNew();
                for (int frame = 1; frame <= frames; frame++)
                {
                    var (hook, arg) = input.Count > 0 ? input.Dequeue() : (null, null);
                    if (hook != null)
                    {
                        var parts = arg?.Split(':', ',');
                        var parameters = engine.GetMethod(hook, Hook).GetParameters();
                        Call(engine, hook, parameters.Length == 0 ? new object[0] : parameters.Length == 1
                            ? new[] { Activator.CreateInstance(parameters[0].ParameterType, float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture)) }
                            : new[] { parts[0], Convert.ChangeType(parts[1], parameters[1].ParameterType, CultureInfo.InvariantCulture) });
                    }
                    Call(engine, "OnUpdate");
                    if (fps > 0)
                        Thread.Sleep(Math.Max(0, (int)(frame * 1000L / fps - clock.ElapsedMilliseconds)));
                }
                Call(engine, "OnApplicationQuit");
                return 0;
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine("Host: a hook threw: " + e.InnerException);
                return 1;
            }
        }

        static void Call(Type engine, string hook, params object[] args) => engine.GetMethod(hook, Hook).Invoke(null, args);
    }
}
