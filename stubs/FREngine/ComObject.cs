// Stand-in for the OCR engine's COM objects. Each engine object is a proxy of the interop
// interface its callers use: a call goes to the public method or property of the same name on the
// stand-in class, and any other property is a plain stored value (an unset one of an interface type
// is created on first read, as the engine's parameter objects are). Events are kept as delegates.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace FREngine.StandIn
{
	public class ComObject : RealProxy
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();
		private readonly Dictionary<string, Delegate> events = new Dictionary<string, Delegate>();

		public ComObject(Type comInterface) : base(comInterface)
		{
		}

		/// <summary>
		/// The object as its callers see it.
		/// </summary>
		public T As<T>()
		{
			return (T)GetTransparentProxy();
		}

		/// <summary>
		/// A stored value, or the type's default.
		/// </summary>
		public T Get<T>(string name)
		{
			object value;
			return values.TryGetValue(name, out value) && value != null ? (T)value : default(T);
		}

		public void Set(string name, object value)
		{
			values[name] = value;
		}

		/// <summary>
		/// Calls the handlers of an event; the arguments show any changes they made.
		/// </summary>
		public void Raise(string eventName, object[] args)
		{
			Delegate handlers;
			if (events.TryGetValue(eventName, out handlers) && handlers != null)
			{
				handlers.DynamicInvoke(args);
			}
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			MethodInfo method = (MethodInfo)call.MethodBase;
			object[] args = call.Args;
			try
			{
				object result = Dispatch(method, call.MethodName, args);
				return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
			}
			catch (TargetInvocationException e)
			{
				return new ReturnMessage(e.InnerException, call);
			}
			catch (Exception e)
			{
				return new ReturnMessage(e, call);
			}
		}

		private object Dispatch(MethodInfo method, string name, object[] args)
		{
			foreach (MethodInfo own in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				if (own.Name == name && own.GetParameters().Length == args.Length)
				{
					return own.Invoke(this, args);
				}
			}
			if (name.StartsWith("get_") && args.Length == 0)
			{
				string property = name.Substring(4);
				object value;
				if (!values.TryGetValue(property, out value))
				{
					Type type = method.ReturnType;
					value = type.IsInterface ? new ComObject(type).GetTransparentProxy()
						: type.IsValueType ? Activator.CreateInstance(type) : null;
					values[property] = value;
				}
				return value;
			}
			if (name.StartsWith("set_") && args.Length == 1)
			{
				values[name.Substring(4)] = args[0];
				return null;
			}
			if (name.StartsWith("add_") && args.Length == 1)
			{
				Delegate handlers;
				events.TryGetValue(name.Substring(4), out handlers);
				events[name.Substring(4)] = Delegate.Combine(handlers, (Delegate)args[0]);
				return null;
			}
			if (name.StartsWith("remove_") && args.Length == 1)
			{
				Delegate handlers;
				events.TryGetValue(name.Substring(7), out handlers);
				events[name.Substring(7)] = Delegate.Remove(handlers, (Delegate)args[0]);
				return null;
			}
			throw new NotImplementedException(name + " is not part of the stand-in engine.");
		}
	}
}
