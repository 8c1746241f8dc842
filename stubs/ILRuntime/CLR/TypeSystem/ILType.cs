// Stands in for ILRuntime (no registry serves it): a class of the hot-update assembly. The
// stand-in loads that assembly with System.Reflection, so the class is its native System.Type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.CLR.TypeSystem
{
    public class ILType : IType
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        ILRuntime.Runtime.Enviorment.AppDomain appdomain;
        ILTypeInstance staticInstance;

        internal ILType(Type type, ILRuntime.Runtime.Enviorment.AppDomain domain)
        {
            ReflectionType = type;
            appdomain = domain;
            Fields = type.GetFields(All);
        }

        public string FullName { get { return ReflectionType.FullName; } }

        public Type ReflectionType { get; private set; }

        /// <summary>
        /// The CLR type that stands for this class on the CLR side: the class itself where it
        /// derives from an adapted CLR type, else ILTypeInstance.
        /// </summary>
        public Type TypeForCLR
        {
            get { return appdomain.FindAdaptor(ReflectionType) != null ? ReflectionType : typeof(ILTypeInstance); }
        }

        internal FieldInfo[] Fields { get; private set; }

        /// <summary>
        /// The static fields, reached by their index like an instance's fields.
        /// </summary>
        public ILTypeInstance StaticInstance
        {
            get { return staticInstance ?? (staticInstance = new ILTypeInstance(this, null)); }
        }

        public ILTypeInstance Instantiate(bool callDefaultConstructor = true)
        {
            var obj = callDefaultConstructor ? Activator.CreateInstance(ReflectionType, true) : FormatterServices.GetUninitializedObject(ReflectionType);
            return appdomain.Wrap(this, obj);
        }

        /// <summary>
        /// Methods declared by this class or the hot-update classes it derives from; a method
        /// only a CLR base type declares is not found.
        /// </summary>
        public IMethod GetMethod(string name, int paramCount, bool declaredOnly = false)
        {
            for (var t = ReflectionType; t != null && appdomain.IsHotfixType(t); t = declaredOnly ? null : t.BaseType)
            {
                var m = t.GetMethods(All | BindingFlags.DeclaredOnly).FirstOrDefault(i => i.Name == name && i.GetParameters().Length == paramCount);
                if (m != null)
                    return new ILMethod(m);
            }
            return null;
        }

        public IMethod GetConstructor(List<IType> param)
        {
            var ctor = ReflectionType.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, param.Select(i => i.ReflectionType).ToArray(), null);
            return ctor != null ? new ILMethod(ctor) : null;
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
