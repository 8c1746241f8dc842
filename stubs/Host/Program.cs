// Stands in for the engine: the program that embeds Mono and runs the game's scripts. It loads
// Game.dll, registers every InternalCall method in it with Mono as a native no-op answering zero
// of the method's return kind (or with the managed stand-in "<Type>Native" where stubs/ has one),
// then calls AldaRix.EngineFramework's private static hooks as the engine does.
// Usage: Host.exe [Game.dll] [--frames N] [--fps N] [--level NAME]
//   [--key NAME:EVENT] [--axis NAME:VALUE] [--click X,Y] [--pause] [--resume]
//   [--hold KEY] [--release KEY] [--touch FINGER:X,Y:PHASE] [--command TEXT]
//   [--press VIEW/WIDGET[:EVENT|:X,Y]] [--type VIEW/WIDGET:TEXT] [--wait N]
// Input is delivered in the order given, one item before each frame's OnUpdate; --wait N lets N
// frames go by first. VIEW is an open view's UIViewID (name or number), WIDGET a widget of it by
// name, or a path of names down nested widgets.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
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
        [DllImport("__Internal")] static extern IntPtr mono_gchandle_get_target(uint gchandle);

        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
        static readonly bool Arm64 = RuntimeInformation.ProcessArchitecture == Architecture.Arm64;
        static readonly HashSet<Assembly> done = new HashSet<Assembly>();
        static readonly Dictionary<int, IntPtr> stubs = new Dictionary<int, IntPtr>();
        static IntPtr page;
        static int used = 4096; // of page
        // The native entry points' delegates, kept alive, and the module their types are made in.
        static readonly List<Delegate> entries = new List<Delegate>();
        static ModuleBuilder module;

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
                        var parameters = m.GetParameters().Select(p => p.ParameterType).ToArray();
                        var native = game.GetType(m.DeclaringType.FullName + "Native")?.GetMethod(m.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, parameters, null);
                        if (native != null && parameters.Any(Struct))
                            mono_add_internal_call(overloads.Key + "(" + string.Join(",", parameters.Select(Desc)) + ")", Entry(native));
                        else if (native != null)
                            mono_dangerous_add_raw_internal_call(overloads.Key + "(" + string.Join(",", parameters.Select(Desc)) + ")", native.MethodHandle.GetFunctionPointer());
                    }
                }
            }
        }

        // Mono hands an internal call a struct argument the C way (x86-64: in vector registers), which
        // a managed method does not read; a delegate's native entry point does. An object the stand-in
        // answers goes back as an internal call returns it, as the object's address.
        static IntPtr Entry(MethodInfo native)
        {
            var parameters = native.GetParameters().Select(p => p.ParameterType).ToArray();
            var returns = native.ReturnType.IsValueType ? native.ReturnType : typeof(IntPtr);
            module = module ?? AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Entries"), AssemblyBuilderAccess.Run).DefineDynamicModule("Entries");
            var type = module.DefineType("Entry" + entries.Count, TypeAttributes.Public | TypeAttributes.Sealed, typeof(MulticastDelegate));
            type.DefineConstructor(MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.RTSpecialName, CallingConventions.Standard, new[] { typeof(object), typeof(IntPtr) })
                .SetImplementationFlags(MethodImplAttributes.Runtime);
            type.DefineMethod("Invoke", MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Virtual, returns, parameters)
                .SetImplementationFlags(MethodImplAttributes.Runtime);
            var body = new DynamicMethod(native.Name, returns, parameters, typeof(InternalCalls).Module, true);
            var il = body.GetILGenerator();
            for (int i = 0; i < parameters.Length; i++)
                il.Emit(OpCodes.Ldarg, i);
            il.Emit(OpCodes.Call, native);
            if (returns != native.ReturnType)
                il.Emit(OpCodes.Call, typeof(InternalCalls).GetMethod(nameof(Address), BindingFlags.NonPublic | BindingFlags.Static));
            il.Emit(OpCodes.Ret);
            var entry = body.CreateDelegate(type.CreateType());
            entries.Add(entry);
            return Marshal.GetFunctionPointerForDelegate(entry);
        }

        static IntPtr Address(object value)
        {
            var handle = GCHandle.Alloc(value);
            try { return mono_gchandle_get_target((uint)(long)GCHandle.ToIntPtr(handle)); }
            finally { handle.Free(); }
        }

        static bool Struct(Type t) => t.IsValueType && !t.IsPrimitive && !t.IsEnum;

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
            var input = new Queue<(string option, string arg)>();
            for (int i = 0; i < args.Length; i++)
                switch (args[i])
                {
                    case "--frames": frames = int.Parse(args[++i]); break;
                    case "--fps": fps = int.Parse(args[++i]); break;
                    case "--level": level = args[++i]; break;
                    case "--pause": case "--resume": input.Enqueue((args[i], null)); break;
                    case "--wait": for (int n = int.Parse(args[++i]); n > 0; n--) input.Enqueue((null, null)); break;
                    case "--key": case "--axis": case "--click": case "--hold": case "--release": case "--touch": case "--command": case "--press": case "--type":
                        input.Enqueue((args[i], args[++i])); break;
                    default: path = args[i]; break;
                }
            var game = Assembly.LoadFrom(path);
            InternalCalls.Register(game);
            return Run(game, level, frames, fps, input);
        }

        static int Run(Assembly game, string level, int frames, int fps, Queue<(string option, string arg)> input)
        {
            var engine = game.GetType("AldaRix.EngineFramework", true);
            try
            {
                Call(engine, "OnApplicationStart");
                Call(engine, "OnLevelLoaded", level);
                Call(engine, "OnLevelStart");
                var clock = Stopwatch.StartNew();
                for (int frame = 1; frame <= frames; frame++)
                {
                    if (input.Count > 0)
                    {
                        var (option, arg) = input.Dequeue();
                        if (option != null)
                        {
                            Console.WriteLine("[Host] frame {0}: {1}", frame, option + (arg == null ? "" : " " + arg));
                            Deliver(game, option, arg);
                        }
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
            catch (ArgumentException e)
            {
                Console.Error.WriteLine("Host: " + e.Message);
                return 1;
            }
        }

        /// <summary>
        /// Hands one input item to the game as the engine does: to EngineFramework's input hooks, to
        /// what Input reports from the next frame on, to the console's handlers, or to a widget's own
        /// event callback.
        /// </summary>
        public static void Deliver(Assembly game, string option, string arg)
        {
            Type engine = game.GetType("AldaRix.EngineFramework", true), keys = game.GetType("ZalbeRia.Input", true);
            string[] parts = arg?.Split(new[] { ':' }, 2);
            switch (option)
            {
                case "--key": Call(engine, "OnPCInputKey", parts[0], int.Parse(parts[1])); break;
                case "--axis":
                    if (parts[0] == "Mouse ScrollWheel") Call(engine, "OnPCInputAxis", parts[0], Single(parts[1]));
                    Call(keys, "OnAxis", parts[0], Single(parts[1]));
                    break;
                case "--click": Call(engine, "OnSlateClick", Vector(game, arg)); break;
                case "--pause": Call(engine, "OnApplicationPaused"); break;
                case "--resume": Call(engine, "OnApplicationResume"); break;
                case "--hold": case "--release": Call(keys, "OnKey", Enum.Parse(game.GetType("ZalbeRia.KeyCode", true), arg), option == "--hold"); break;
                case "--touch":
                    var touch = arg.Split(':');
                    Call(keys, "OnTouch", int.Parse(touch[0]), Vector(game, touch[1]), Enum.Parse(game.GetType("ZalbeRia.TouchPhase", true), touch[2]));
                    break;
                case "--command": Call(game.GetType("ZalbeRia.Application", true), "OnConsoleCommand", arg); break;
                case "--type":
                    // The typed text goes into the widget, which then tells its listeners.
                    var box = Widget(game, parts[0]);
                    box.GetType().GetProperty("text").SetValue(box, parts[1]);
                    Callback(box, "OnTextChangedCallback").Invoke(null, new[] { box, parts[1] });
                    break;
                case "--press":
                    var widget = Widget(game, parts[0]);
                    MethodInfo callback;
                    if ((callback = Callback(widget, "OnUIEventCallback")) != null)
                        callback.Invoke(null, new[] { widget, Enum.Parse(callback.GetParameters()[1].ParameterType, parts.Length > 1 ? parts[1] : "OnClick") });
                    else if ((callback = Callback(widget, "OnCheckBoxStateChanged")) != null)
                        callback.Invoke(null, new[] { widget, !(bool)widget.GetType().GetProperty("isChecked").GetValue(widget) });
                    else if ((callback = Callback(widget, "OnClickHandle")) != null)
                    {
                        // An image is tapped, at the point given in it: pressed and let go at once.
                        var at = parts.Length > 1 ? Vector(game, parts[1]) : Activator.CreateInstance(game.GetType("ZalbeRia.Vector2", true));
                        var still = Activator.CreateInstance(at.GetType());
                        callback.Invoke(null, new[] { widget, at, still, at });
                        Callback(widget, "OnClickUpHandle").Invoke(null, new[] { widget, at, still });
                    }
                    else
                        throw new ArgumentException(parts[0] + " is " + widget.GetType().Name + ", which takes no press");
                    break;
            }
        }

        /// <summary>
        /// The widget named by "VIEW/NAME[/NAME...]": VIEW an open view's UIViewID, by name or number,
        /// then each NAME looked up in the widget before it, from the view's main window on.
        /// </summary>
        static object Widget(Assembly game, string path)
        {
            var names = path.Split('/');
            var ids = game.GetType("AldaRix.GameFramework.UIViewID", true);
            var manager = game.GetType("AldaRix.GameFramework.UIViewManager", true).GetProperty("Instance").GetValue(null);
            object widget = manager.GetType().GetMethod("GetView", new[] { typeof(int), typeof(bool) })
                .Invoke(manager, new object[] { int.TryParse(names[0], out int id) ? id : (int)Enum.Parse(ids, names[0]), true });
            widget = widget?.GetType().GetProperty("MainWindow").GetValue(widget);
            foreach (var name in names.Skip(1))
                widget = widget?.GetType().GetMethod("GetWidgetByName").Invoke(widget, new object[] { name });
            return widget ?? throw new ArgumentException("no widget " + path + " in an open view");
        }

        // The widget's own event callback: a static method of its class or a base class taking it first.
        static MethodInfo Callback(object widget, string name)
        {
            for (var type = widget.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(name, Hook | BindingFlags.DeclaredOnly);
                if (method != null)
                    return method;
            }
            return null;
        }

        static float Single(string text) => float.Parse(text, CultureInfo.InvariantCulture);

        static object Vector(Assembly game, string xy)
        {
            var parts = xy.Split(',');
            return Activator.CreateInstance(game.GetType("ZalbeRia.Vector2", true), Single(parts[0]), Single(parts[1]));
        }

        static void Call(Type type, string hook, params object[] args) => type.GetMethod(hook, Hook).Invoke(null, args);
    }
}
