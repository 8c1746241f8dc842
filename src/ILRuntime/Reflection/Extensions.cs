/*
 * Builds a live object from a Mono.Cecil custom attribute for ILRuntime reflection. An interpreted
 * type (ILType) is instantiated, and its matching constructor and property setters run through the
 * AppDomain interpreter. Any other type is created by calling the CLR constructor found by
 * argument types and is filled through .NET property reflection. Both branches match constructor
 * arguments by resolving each argument's Cecil type through the AppDomain.
 */
using System;
using System.Collections.Generic;

namespace ILRuntime.Reflection
{
    static class Extensions
    {
        public static object CreateInstance(this Mono.Cecil.CustomAttribute attribute, CLR.TypeSystem.IType at, Runtime.Enviorment.AppDomain appdomain)
        {
            object res;
            List<CLR.TypeSystem.IType> paramList = null;
            if (at is CLR.TypeSystem.ILType)
            {
                var t = ((CLR.TypeSystem.ILType)at);
                // With no constructor arguments, Instantiate(true) alone is used. With arguments,
                // Instantiate(false) is followed by an explicit call of the constructor matched to
                // the argument types.
                if (!attribute.HasConstructorArguments)
                    res = t.Instantiate(true);
                else
                {
                    res = t.Instantiate(false);
                    if (paramList == null)
                        paramList = new List<CLR.TypeSystem.IType>();
                    paramList.Clear();
                    object[] param = new object[attribute.ConstructorArguments.Count];
                    for (int i = 0; i < attribute.ConstructorArguments.Count; i++)
                    {
                        var ii = attribute.ConstructorArguments[i];
                        paramList.Add(appdomain.GetType(ii.Type, null, null));
                        param[i] = ii.Value;
                    }
                    var ctor = t.GetConstructor(paramList);
                    appdomain.Invoke(ctor, res, param);
                }
                if (attribute.HasProperties)
                {

                    object[] param = new object[1];
                    foreach (var i in attribute.Properties)
                    {
                        param[0] = i.Argument.Value;
                        // Each named property is set by calling its set_ method with one
                        // parameter, using the value stored in the attribute.
                        var p = t.GetMethod("set_" + i.Name, 1, false);
                        appdomain.Invoke(p, res, param);
                    }
                }
            }
            else
            {
                if (paramList == null)
                    paramList = new List<CLR.TypeSystem.IType>();
                paramList.Clear();
                // param stays null when there are no arguments, so the empty type list selects the
                // parameterless constructor and Invoke receives null.
                object[] param = null;
                if (attribute.HasConstructorArguments)
                {
                    param = new object[attribute.ConstructorArguments.Count];
                    for (int i = 0; i < attribute.ConstructorArguments.Count; i++)
                    {
                        var ii = attribute.ConstructorArguments[i];
                        paramList.Add(appdomain.GetType(ii.Type, null, null));
                        param[i] = ii.Value;
                    }
                }
                res = ((CLR.Method.CLRMethod)at.GetConstructor(paramList)).ConstructorInfo.Invoke(param);
                if (attribute.HasProperties)
                {
                    foreach (var i in attribute.Properties)
                    {
                        // Properties are found by name on the underlying CLR type and set with the
                        // raw attribute value.
                        var p = at.TypeForCLR.GetProperty(i.Name);
                        p.SetValue(res, i.Argument.Value, null);
                    }
                }
            }
            return res;
        }
    }
}
