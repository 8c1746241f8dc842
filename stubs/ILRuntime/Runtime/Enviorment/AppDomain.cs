// Stands in for ILRuntime (no registry serves it). ILRuntime interprets the hot-update assembly;
// the stand-in loads it with System.Reflection and runs it natively: Instantiate and Invoke go
// through reflection, and the registrations the game makes (CLR redirections, field getters,
// setters and bindings, delegates, cross-binding adaptors) are kept in maps. A call to a CLR method
// through Invoke goes through its registered redirection, on a real value stack.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Mono.Cecil.Cil;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Enviorment
{
    public class AppDomain
    {
        Assembly assembly;
        Dictionary<Type, IType> clrTypes = new Dictionary<Type, IType>();
        Dictionary<int, IType> mapTypeToken = new Dictionary<int, IType>();
        Dictionary<Type, CrossBindingAdaptor> crossAdaptors = new Dictionary<Type, CrossBindingAdaptor>();
        ConditionalWeakTable<object, ILTypeInstance> instances = new ConditionalWeakTable<object, ILTypeInstance>();

        public AppDomain()
        {
            LoadedTypes = new Dictionary<string, IType>();
            RedirectMap = new Dictionary<MethodBase, CLRRedirectionDelegate>();
            FieldGetterMap = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
            FieldSetterMap = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
            FieldBindingMap = new Dictionary<FieldInfo, KeyValuePair<CLRFieldBindingDelegate, CLRFieldBindingDelegate>>();
            MemberwiseCloneMap = new Dictionary<Type, CLRMemberwiseCloneDelegate>();
            CreateDefaultInstanceMap = new Dictionary<Type, CLRCreateDefaultInstanceDelegate>();
            CreateArrayInstanceMap = new Dictionary<Type, CLRCreateArrayInstanceDelegate>();
            DelegateManager = new DelegateManager();
            Current = this;
        }

        /// <summary>
        /// The domain created last; the CLR type checks reach its delegate convertors.
        /// </summary>
        internal static AppDomain Current { get; private set; }

        public Dictionary<string, IType> LoadedTypes { get; private set; }

        public Dictionary<MethodBase, CLRRedirectionDelegate> RedirectMap { get; private set; }

        public Dictionary<FieldInfo, CLRFieldGetterDelegate> FieldGetterMap { get; private set; }

        public Dictionary<FieldInfo, CLRFieldSetterDelegate> FieldSetterMap { get; private set; }

        public Dictionary<FieldInfo, KeyValuePair<CLRFieldBindingDelegate, CLRFieldBindingDelegate>> FieldBindingMap { get; private set; }

        public Dictionary<Type, CLRMemberwiseCloneDelegate> MemberwiseCloneMap { get; private set; }

        public Dictionary<Type, CLRCreateDefaultInstanceDelegate> CreateDefaultInstanceMap { get; private set; }

        public Dictionary<Type, CLRCreateArrayInstanceDelegate> CreateArrayInstanceMap { get; private set; }

        public DelegateManager DelegateManager { get; private set; }

        /// <summary>
        /// Reads the hot-update assembly, with its debug symbols when a symbol stream is given.
        /// Without an assembly (a null stream) the domain holds no hot-update classes, and names
        /// resolve to CLR types only.
        /// </summary>
        public void LoadAssembly(Stream stream, Stream symbol, ISymbolReaderProvider symbolReader)
        {
            if (stream == null)
                return;
            var dll = new MemoryStream();
            stream.CopyTo(dll);
            if (symbol != null && symbolReader != null)
            {
                var pdb = new MemoryStream();
                symbol.CopyTo(pdb);
                assembly = Assembly.Load(dll.ToArray(), pdb.ToArray());
            }
            else
                assembly = Assembly.Load(dll.ToArray());
            foreach (var t in assembly.GetTypes())
            {
                var type = new ILType(t, this);
                LoadedTypes[t.FullName] = type;
                mapTypeToken[type.GetHashCode()] = type;
            }
        }

        public void RegisterCrossBindingAdaptor(CrossBindingAdaptor adaptor)
        {
            crossAdaptors[adaptor.BaseCLRType] = adaptor;
        }

        /// <summary>
        /// A later registration for the same method replaces an earlier one. A binding whose
        /// member the game does not have passes null, which registers nothing.
        /// </summary>
        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            if (mi == null)
                return;
            RedirectMap[mi] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            if (f != null)
                FieldGetterMap[f] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            if (f != null)
                FieldSetterMap[f] = setter;
        }

        public void RegisterCLRFieldBinding(FieldInfo f, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
        {
            if (f != null)
                FieldBindingMap[f] = new KeyValuePair<CLRFieldBindingDelegate, CLRFieldBindingDelegate>(copyToStack, assignFromStack);
        }

        public void RegisterCLRMemberwiseClone(Type t, CLRMemberwiseCloneDelegate memberwiseClone)
        {
            MemberwiseCloneMap[t] = memberwiseClone;
        }

        public void RegisterCLRCreateDefaultInstance(Type t, CLRCreateDefaultInstanceDelegate createDefaultInstance)
        {
            CreateDefaultInstanceMap[t] = createDefaultInstance;
        }

        public void RegisterCLRCreateArrayInstance(Type t, CLRCreateArrayInstanceDelegate createArray)
        {
            CreateArrayInstanceMap[t] = createArray;
        }

        /// <summary>
        /// A class of the hot-update assembly, or a CLR type by its full name.
        /// </summary>
        public IType GetType(string fullname)
        {
            IType res;
            if (LoadedTypes.TryGetValue(fullname, out res))
                return res;
            var t = Type.GetType(fullname);
            if (t == null)
                foreach (var asm in System.AppDomain.CurrentDomain.GetAssemblies())
                    if ((t = asm.GetType(fullname)) != null)
                        break;
            return t != null ? GetType(t) : null;
        }

        public IType GetType(Type t)
        {
            if (IsHotfixType(t))
                return LoadedTypes[t.FullName];
            IType res;
            if (!clrTypes.TryGetValue(t, out res))
            {
                res = new CLRType(t, this);
                clrTypes[t] = res;
                mapTypeToken[res.GetHashCode()] = res;
                if (t.FullName != null)
                    LoadedTypes[t.FullName] = res;
            }
            return res;
        }

        public IType GetType(int hash)
        {
            IType res;
            mapTypeToken.TryGetValue(hash, out res);
            return res;
        }

        /// <summary>
        /// The type a Cecil type reference names.
        /// </summary>
        public IType GetType(object token, IType contextType, IMethod contextMethod)
        {
            return GetType(((ILRuntime.Mono.Cecil.TypeReference)token).Type);
        }

        /// <summary>
        /// An object of a hot-update class; null, as in ILRuntime, where the name is no class of
        /// the hot-update assembly (none is loaded, or it names a CLR type).
        /// </summary>
        public ILTypeInstance Instantiate(string type, object[] args = null)
        {
            IType it;
            var t = LoadedTypes.TryGetValue(type, out it) ? it as ILType : null;
            if (t == null)
                return null;
            var obj = Activator.CreateInstance(t.ReflectionType, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, ToNative(args), null);
            return Wrap(t, obj);
        }

        /// <summary>
        /// The object's CLR side as T; default where there is no such class (UIViewFactory passes
        /// the null view on).
        /// </summary>
        public T Instantiate<T>(string type, object[] args = null)
        {
            var ins = Instantiate(type, args);
            return ins != null ? (T)ins.CLRInstance : default(T);
        }

        public object Invoke(string type, string method, object instance, params object[] p)
        {
            var t = GetType(type);
            if (t == null)
                return null;
            var m = t.GetMethod(method, p != null ? p.Length : 0);
            if (m == null)
                return null;
            return Invoke(m, instance, p);
        }

        /// <summary>
        /// A hot-update method runs natively through reflection on the object behind instance; a
        /// hot-update object it returns comes back as its ILTypeInstance. A CLR method goes through
        /// its redirection when one is registered.
        /// </summary>
        public object Invoke(IMethod m, object instance, params object[] p)
        {
            if (m is CLRMethod)
                return ((CLRMethod)m).Invoke(instance, p);
            var method = ((ILMethod)m).Definition;
            var result = method.Invoke(method.IsStatic ? null : ToNative(instance), ToNative(p));
            if (result != null && IsHotfixType(result.GetType()))
                return Wrap((ILType)GetType(result.GetType()), result);
            return result;
        }

        internal bool IsHotfixType(Type t)
        {
            return assembly != null && t.Assembly == assembly;
        }

        /// <summary>
        /// The adaptor registered for the nearest CLR type that t derives from, else for the most
        /// derived interface it implements.
        /// </summary>
        internal CrossBindingAdaptor FindAdaptor(Type t)
        {
            CrossBindingAdaptor adaptor;
            for (var b = t.BaseType; b != null; b = b.BaseType)
                if (crossAdaptors.TryGetValue(b, out adaptor))
                    return adaptor;
            CrossBindingAdaptor res = null;
            foreach (var i in t.GetInterfaces())
                if (crossAdaptors.TryGetValue(i, out adaptor) && (res == null || res.BaseCLRType.IsAssignableFrom(i)))
                    res = adaptor;
            return res;
        }

        /// <summary>
        /// The one ILTypeInstance of a native hot-update object. Where its class derives from an
        /// adapted CLR type, the native object is a real subclass of that type, so it stands on
        /// the CLR side itself: the game and the hot-update code share one object and its fields.
        /// </summary>
        internal ILTypeInstance Wrap(ILType type, object obj)
        {
            if (obj == null)
                return null;
            ILTypeInstance res;
            if (instances.TryGetValue(obj, out res))
                return res;
            res = new ILTypeInstance(type, obj);
            instances.Add(obj, res);
            if (FindAdaptor(type.ReflectionType) != null)
                res.CLRInstance = obj;
            return res;
        }

        /// <summary>
        /// The ILTypeInstance of an object of a hot-update class that the CLR side holds.
        /// </summary>
        public ILTypeInstance GetInstance(object clrInstance)
        {
            return Wrap((ILType)GetType(clrInstance.GetType()), clrInstance);
        }

        /// <summary>
        /// The native object behind a hot-update instance or its adaptor; other values as they are.
        /// </summary>
        internal static object ToNative(object obj)
        {
            if (obj is CrossBindingAdaptorType)
                obj = ((CrossBindingAdaptorType)obj).ILInstance;
            if (obj is ILTypeInstance)
                return ((ILTypeInstance)obj).Instance;
            return obj;
        }

        static object[] ToNative(object[] args)
        {
            return args == null ? null : args.Select(ToNative).ToArray();
        }
    }
}
