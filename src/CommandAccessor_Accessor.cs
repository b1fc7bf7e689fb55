/*
 * Exposes the non-public members of PhysicalCalculator.CommandAccessor to test code by forwarding
 * each call through an MSTest PrivateObject that holds the real instance. Properties and methods
 * are reached by invoking their accessor or method names through reflection, and a Type array
 * picks the overload. Raw private fields are read and written by name through GetField and
 * SetField. The static constructor binds m_privateType, which AttachShadow then uses to build the
 * PrivateObject. The derived block and file accessors hide m_privateType with their own static, so
 * each one wraps its own target type.
 */
using System;

namespace PhysicalCalculator
{
	[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.CommandAccessor")]
	public class CommandAccessor_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, ICommandAccessor_Accessor
	{
		static CommandAccessor_Accessor()
		{
			// The type is resolved from the PhysCalc assembly by its full display name. The
			// assembly must load under exactly that identity, or no member of this accessor can
			// reach its target.
			m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.CommandAccessor");
		}

		public CommandAccessor_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : base(privateObject)
		{
		}

		/// <summary>
		/// Shared by AttachShadow and ShadowedType. Derived accessors declare their own field with
		/// new, so this one only ever describes CommandAccessor.
		/// </summary>
		protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

		public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
		{
			get
			{
				return m_privateType;
			}
		}

		/// <summary>
		/// Wraps an existing CommandAccessor instance rather than creating one, so every later call
		/// on the returned shadow acts on that same target object.
		/// </summary>
		public static global::PhysicalCalculator.CommandAccessor_Accessor AttachShadow(object target)
		{
			return new global::PhysicalCalculator.CommandAccessor_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
		}

		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Name")]
		public string Name
		{
			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Name@0")]
			get
			{
				// An empty Type array makes Invoke pick the parameterless get_Name. A property is
				// reached through the names of its compiled getter and setter methods.
				System.Type[] types = new System.Type[0];
				object[] values = new object[0];
				return (string)(object)m_privateObject.Invoke("get_Name", (System.Type[])types, values);
			}

			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Name@1")]
			set
			{
				// The one-element Type array selects the setter overload that takes a string, and
				// values carries the new value in the matching position.
				System.Type[] types = new System.Type[1];
				object[] values = new object[1];
				types[0] = typeof(string);
				values[0] = value;
				m_privateObject.Invoke("set_Name", (System.Type[])types, values);
			}
		}

		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OutputTracelevel")]
		public global::PhysicalCalculator.TraceLevels OutputTracelevel
		{
			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_OutputTracelevel@0")]
			get
			{
				System.Type[] types = new System.Type[0];
				object[] values = new object[0];
				return (global::PhysicalCalculator.TraceLevels)(object)m_privateObject.Invoke("get_OutputTracelevel", (System.Type[])types, values);
			}

			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_OutputTracelevel@1")]
			set
			{
				System.Type[] types = new System.Type[1];
				object[] values = new object[1];
				types[0] = typeof(global::PhysicalCalculator.TraceLevels);
				values[0] = value;
				m_privateObject.Invoke("set_OutputTracelevel", (System.Type[])types, values);
			}
		}

		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FormatProviderSource")]
		public global::PhysicalCalculator.FormatProviderKind FormatProviderSource
		{
			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_FormatProviderSource@0")]
			get
			{
				System.Type[] types = new System.Type[0];
				object[] values = new object[0];
				return (global::PhysicalCalculator.FormatProviderKind)(object)m_privateObject.Invoke("get_FormatProviderSource", (System.Type[])types, values);
			}

			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_FormatProviderSource@1")]
			set
			{
				System.Type[] types = new System.Type[1];
				object[] values = new object[1];
				types[0] = typeof(global::PhysicalCalculator.FormatProviderKind);
				values[0] = value;
				m_privateObject.Invoke("set_FormatProviderSource", (System.Type[])types, values);
			}
		}

		/// <summary>
		/// Virtual so the block and file accessors can override it. Invoke resolves by name on the
		/// wrapped target, so the target's own implementation is what answers.
		/// </summary>
		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsEmpty")]
		public virtual bool IsEmpty
		{
			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsEmpty@0")]
			get
			{
				System.Type[] types = new System.Type[0];
				object[] values = new object[0];
				return (bool)(object)m_privateObject.Invoke("get_IsEmpty", (System.Type[])types, values);
			}
		}

		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetCommandLine@1")]
		public virtual string GetCommandLine(ref string ResultLine)
		{
			System.Type[] types = new System.Type[1];
			object[] values = new object[1];
			// The parameter type is made by-ref so that reflection matches the ref string
			// signature, and the target writes its output back into values.
			types[0] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType((System.Type)typeof(string));
			values[0] = ResultLine;
			string result = (string)(object)m_privateObject.Invoke("GetCommandLine", (System.Type[])types, values);
			// This copy must run after Invoke. Reflection stores the callee's ref result in
			// values[0], and copying it here is what lets the caller see the change. For example,
			// if the target sets its ref parameter to a line of text, ResultLine holds that text
			// afterwards.
			ResultLine = (string)values[0];
			return result;
		}

		/// <summary>
		/// Reads and writes the private field directly, so none of the Name property's code runs.
		/// Use it to inspect or set the stored value without going through the property.
		/// </summary>
		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_name")]
		public string _name
		{
			get
			{
				return (string)(object)m_privateObject.GetField("_name");
			}

			set
			{
				m_privateObject.SetField("_name", (object)value);
			}
		}

		/// <summary>
		/// Field-level counterpart of OutputTracelevel, accessed by name without calling the
		/// property's getter or setter.
		/// </summary>
		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OutTracelevel")]
		public global::PhysicalCalculator.TraceLevels OutTracelevel
		{
			get
			{
				return (global::PhysicalCalculator.TraceLevels)(object)m_privateObject.GetField("OutTracelevel");
			}

			set
			{
				m_privateObject.SetField("OutTracelevel", (object)value);
			}
		}

		/// <summary>
		/// Field-level counterpart of FormatProviderSource, read and written without running the
		/// property's code.
		/// </summary>
		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FormatProviderSrc")]
		public global::PhysicalCalculator.FormatProviderKind FormatProviderSrc
		{
			get
			{
				return (global::PhysicalCalculator.FormatProviderKind)(object)m_privateObject.GetField("FormatProviderSrc");
			}

			set
			{
				m_privateObject.SetField("FormatProviderSrc", (object)value);
			}
		}

		/// <summary>
		/// The field value comes back boxed and is unboxed to int. SetField boxes the int on the
		/// way in, so a test can put the counter at a chosen value such as 0.
		/// </summary>
		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LinesRead")]
		public int LinesRead
		{
			get
			{
				return (int)(object)m_privateObject.GetField("LinesRead");
			}

			set
			{
				m_privateObject.SetField("LinesRead", (object)value);
			}
		}
	}
}
