// Stands in for ILRuntime (no registry serves it): a CLR type as the AppDomain knows it. Fields are
// reached by their index in the type's field list, through the getters and setters the generated
// bindings registered where there are some.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ILRuntime.CLR.Method;

namespace ILRuntime.CLR.TypeSystem
{
    /// <summary>
    /// Wraps a System.Type: its fields are listed once when built, and a field is read or written
    /// by its index there, through a registered getter or setter if any, else by reflection; a
    /// method lookup returns the first with that name and parameter count.
    /// </summary>
    public class CLRType : IType
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        ILRuntime.Runtime.Enviorment.AppDomain appdomain;
        FieldInfo[] fields;

        internal CLRType(Type type, ILRuntime.Runtime.Enviorment.AppDomain domain)
        {
            TypeForCLR = type;
            appdomain = domain;
            fields = type.GetFields(All);
        }

        public string FullName { get { return TypeForCLR.FullName; } }

        public Type TypeForCLR { get; private set; }

        public Type ReflectionType { get { return TypeForCLR; } }

        public IMethod GetMethod(string name, int paramCount, bool declaredOnly = false)
        {
            var flags = declaredOnly ? All | BindingFlags.DeclaredOnly : All;
            var m = TypeForCLR.GetMethods(flags).FirstOrDefault(i => i.Name == name && i.GetParameters().Length == paramCount);
            return m != null ? new CLRMethod(m, appdomain) : null;
        }

        public IMethod GetConstructor(List<IType> param)
        {
            var ctor = TypeForCLR.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, param.Select(i => i.TypeForCLR).ToArray(), null);
            return ctor != null ? new CLRMethod(ctor, appdomain) : null;
        }

        internal object GetFieldValue(int hash, object target)
        {
            Runtime.Enviorment.CLRFieldGetterDelegate getter;
            if (appdomain.FieldGetterMap.TryGetValue(fields[hash], out getter))
                return getter(ref target);
            return fields[hash].GetValue(target);
        }

        public void SetFieldValue(int hash, ref object target, object value, bool skipWriteBack = false)
        {
            Runtime.Enviorment.CLRFieldSetterDelegate setter;
            if (appdomain.FieldSetterMap.TryGetValue(fields[hash], out setter))
                setter(ref target, value);
            else
                fields[hash].SetValue(target, value);
        }

        public void SetStaticFieldValue(int hash, object value)
        {
            object target = null;
            SetFieldValue(hash, ref target, value);
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
