using System;
using System.Collections;
using System.Reflection;

namespace Borland.Delphi
{
	/// <summary>
	/// The message tables that TObjectHelper.Dispatch reads, one DispatchCache a type.
	/// </summary>
	public static class DispatchTables
	{
		/// <summary>
		/// The message handlers that one type declares itself (methods marked with
		/// MessageMethodAttribute), by message id, and its DefaultHandler if it declares one.
		/// Handlers of the parent types are in the parents' tables.
		/// </summary>
		public class DispatchCache
		{
			private const BindingFlags DeclaredMethods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

			private readonly Hashtable FHandlers = new Hashtable();

			private readonly MethodInfo FDefaultHandler;

			public DispatchCache(Type AType)
			{
				foreach (MethodInfo method in AType.GetMethods(DeclaredMethods))
				{
					if (method.GetParameters().Length != 1)
						continue;
					foreach (MessageMethodAttribute attr in method.GetCustomAttributes(typeof(MessageMethodAttribute), true))
					{
						if (!FHandlers.ContainsKey(attr.MessageID))
							FHandlers.Add(attr.MessageID, method);
					}
					if (method.Name == "DefaultHandler" && FDefaultHandler == null)
						FDefaultHandler = method;
				}
			}

			/// <summary>The handler of the message id that this type declares, or null.</summary>
			public MethodInfo this[int AMessageID]
			{
				get { return (MethodInfo)FHandlers[AMessageID]; }
			}

			public MethodInfo DefaultHandler
			{
				get { return FDefaultHandler; }
			}
		}
	}
}
