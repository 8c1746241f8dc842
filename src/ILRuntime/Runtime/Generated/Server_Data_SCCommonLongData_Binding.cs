using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCCommonLongData_Binding
    {
       /// <summary>
       /// Binds the single Int64 field LongData on SCCommonLongData.
       /// </summary>
       public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCCommonLongData);
            field = type.GetField("LongData", flag);
            app.RegisterCLRFieldGetter(field, get_LongData_0);
            app.RegisterCLRFieldSetter(field, set_LongData_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_LongData_0, AssignFromStack_LongData_0);


        }


        static object get_LongData_0(ref object o)
        {
            return ((global::Server.Data.SCCommonLongData)o).LongData;
        }

        /// <summary>
        /// The unboxing cast needs exactly a boxed Int64, so a caller passing an int must widen it
        /// before boxing.
        /// </summary>
        static void set_LongData_0(ref object o, object v)
        {
            ((global::Server.Data.SCCommonLongData)o).LongData = (System.Int64)v;
        }




        
    }
}
