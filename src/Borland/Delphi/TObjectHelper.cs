namespace Borland.Delphi
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Helpers that apply to every object. The static members do the work, and the instance members
    /// forward to them using FInstance.
    /// </summary>
    [ComVisible(false), TUnitName("Borland.Delphi.System"), TClassHelper(typeof(object)), CLSCompliant(false)]
    public class TObjectHelper : TClassHelperBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TObjectHelper()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(32u)]
        public static void Free(object Self)
        {
            IDisposable disposable = Self as IDisposable;
            if (disposable != null)
            {
                IFreeNotify notify = Self as IFreeNotify;
                if (notify != null)
                {
                    notify.BeforeFree();
                }
                if (Units.System.VCLFreeNotify != null)
                {
                    Units.System.VCLFreeNotify(Self);
                }
                disposable.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(32u)]
        public static ComponentClassType ClassType(object Self)
        {
            return Units.System.GetClassInfo(ClassInfo(Units.System.GetObjectClassInfo(Self)).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(36u)]
        public static string ClassName(ComponentClassType Self)
        {
            Type instanceType = Self.InstanceType();
            string name = instanceType.Name;
            if (Units.System.TraditionalClassNames)
            {
                if (instanceType.Equals(typeof(object)))
                {
                    name = Strings.ResourceStrings.ResolveString(0);
                }
                else if (instanceType.Equals(typeof(Guid)))
                {
                    name = Strings.ResourceStrings.ResolveString(18);
                }
                else if (instanceType.Equals(typeof(ComponentClassType)))
                {
                    name = Strings.ResourceStrings.ResolveString(32);
                }
                if (Units.System.VCLGetClassName != null)
                {
                    name = Units.System.VCLGetClassName(instanceType, name);
                }
            }
            return name;
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(36u)]
        public static bool ClassNameIs(ComponentClassType Self, [In] string Name)
        {
            // Compares case-insensitively using the current culture.
            return string.Compare(ClassName(Self), Name, true) == 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(36u)]
        public static ComponentClassType ClassParent(ComponentClassType Self)
        {
            return Self.ClassParent();
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(36u)]
        public static Type ClassInfo(ComponentClassType Self)
        {
            return Self.InstanceType();
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(36u)]
        public static bool InheritsFrom(ComponentClassType Self, ComponentClassType AClass)
        {
            if (Self == null || AClass == null)
            {
                return false;
            }
            return ClassInfo(AClass).IsAssignableFrom(ClassInfo(Self));
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(36u)]
        public static MemberInfo MethodAddress(ComponentClassType Self, [In] string AName)
        {
            // Non-public methods are included. Static methods are not, since the Static flag is
            // absent.
            const BindingFlags lookupFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod;
            MemberInfo method = null;
            // The proxy hook is asked first, even for a null or empty name. Only a successful
            // answer skips the reflection lookup.
            if (Units.System.ProxySystemSupport != null && Units.System.ProxySystemSupport.GetMethodAddress(Self, AName, out method))
            {
                return method;
            }
            if (string.IsNullOrEmpty(AName))
            {
                return null;
            }
            // GetMethod throws AmbiguousMatchException when a name is overloaded. The fallback
            // then walks from this class toward object and takes the first match declared on the
            // most derived type.
            try
            {
                method = Self.InstanceType().GetMethod(AName, lookupFlags);
            }
            catch (AmbiguousMatchException e)
            {
                Units.System.ExceptionObject = e;
                for (Type type = Self.InstanceType(); method == null && type != null; type = type.BaseType)
                {
                    method = type.GetMethod(AName, lookupFlags | BindingFlags.DeclaredOnly);
                }
                Units.System.ExceptionObject = null;
            }
            return method;
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(36u)]
        public static string MethodName(ComponentClassType Self, MemberInfo ACode)
        {
            // Returns "" for a null member, an empty name, or a member not declared on this class
            // or one of its ancestors. Otherwise it returns the member's own name.
            if (ACode == null
                || Units.System.CompareStrings(ACode.Name, "") == 0
                || ACode.DeclaringType == null
                || (!ACode.DeclaringType.Equals(ClassInfo(Self)) && !ACode.DeclaringType.IsAssignableFrom(ClassInfo(Self))))
            {
                return "";
            }
            return ACode.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(32u)]
        public static object FieldAddress(object Self, [In] string AName)
        {
            // GetField without binding flags finds only public fields. The result is the
            // FieldInfo, not the field's value. Self must be non-null when AName is non-empty.
            if (string.IsNullOrEmpty(AName))
            {
                return null;
            }
            return Self.GetType().GetField(AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(32u)]
        public static void Dispatch(object Self, ref object Message)
        {
            // The first type, walking up from the runtime type, whose cache has a handler for this
            // message id wins, and dispatch stops there. If no type has one, the default handler
            // of the most derived type that declares one runs.
            object message = Message;
            int messageId = Units.System.GetMessageId(message);
            object[] args = new object[1];
            MethodInfo defaultHandler = null;

            for (Type type = Self.GetType(); type != null; type = type.BaseType)
            {
                // The cache is created on first use. It holds one DispatchCache per type handle
                // and is shared by every later call.
                if (Units.System.ClassHelperCache == null)
                {
                    Units.System.ClassHelperCache = new Hashtable();
                }
                DispatchTables.DispatchCache cache = (DispatchTables.DispatchCache)Units.System.ClassHelperCache[type.TypeHandle];
                if (cache == null)
                {
                    cache = new DispatchTables.DispatchCache(type);
                    Units.System.ClassHelperCache[type.TypeHandle] = cache;
                }

                MethodInfo handler = cache[messageId];
                if (handler != null)
                {
                    // The handler's first parameter decides whether the message must be converted.
                    // A by-ref parameter is judged by its element type.
                    Type parameterType = handler.GetParameters()[0].ParameterType;
                    if (parameterType.IsByRef)
                    {
                        parameterType = parameterType.GetElementType();
                    }
                    bool converted = false;
                    // A message that does not fit is converted with invariant culture, for example
                    // boxed int 5 becomes 5L for a long parameter. A failed conversion throws
                    // before the handler runs.
                    if (parameterType.IsInstanceOfType(message))
                    {
                        args[0] = message;
                    }
                    else
                    {
                        converted = true;
                        args[0] = Convert.ChangeType(message, parameterType, NumberFormatInfo.InvariantInfo);
                    }
                    try
                    {
                        handler.Invoke(Self, args);
                    }
                    catch (Exception ex)
                    {
                        // Nested TargetInvocationException wrappers are stripped, so callers see
                        // the handler's own exception. Rethrowing it this way replaces its
                        // original stack trace.
                        Units.System.ExceptionObject = ex;
                        Exception inner = ex;
                        while (inner is TargetInvocationException && inner.InnerException != null)
                        {
                            inner = inner.InnerException;
                        }
                        throw inner;
                    }
                    // After a conversion the handler only saw a copy, so Message keeps the
                    // caller's original object. Without a conversion, a by-ref handler's
                    // replacement is written back.
                    if (!converted)
                    {
                        Message = args[0];
                    }
                    return;
                }

                // Only the first default handler found, the one on the most derived type, is kept.
                if (defaultHandler == null)
                {
                    defaultHandler = cache.DefaultHandler;
                }
            }

            if (defaultHandler != null)
            {
                // The default handler receives the message unconverted, and its argument is always
                // copied back.
                args[0] = message;
                try
                {
                    defaultHandler.Invoke(Self, args);
                }
                catch (Exception ex)
                {
                    Units.System.ExceptionObject = ex;
                    Exception inner = ex;
                    while (inner is TargetInvocationException && inner.InnerException != null)
                    {
                        inner = inner.InnerException;
                    }
                    throw inner;
                }
                Message = args[0];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(129u)]
        public void DispatchMessage(ref object Message)
        {
            Dispatch(this.FInstance, ref Message);
        }

        [TMethod(129u), MethodImpl(MethodImplOptions.NoInlining)]
        public object GetFieldAddress([In] string AName)
        {
            return FieldAddress(this.FInstance, AName);
        }

        [TMethod(129u), MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentClassType GetClassType()
        {
            return ClassType(this.FInstance);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(129u)]
        public void FreeInstance()
        {
            Free(this.FInstance);
        }
    }
}
