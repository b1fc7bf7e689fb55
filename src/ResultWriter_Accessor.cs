/*
 * Exposes the non-public members of PhysicalCalculator.ResultWriter to test code through an MSTest
 * PrivateObject that holds the real writer. The color properties, the output methods, CheckFile
 * and Close are forwarded by name with Invoke. Private fields such as the file name, the
 * StreamWriter, the collected ResultLines and the LinesWritten count are read and written directly
 * by name. The nested textMode class shadows the writer's private textMode enum, and SetTextMode
 * unwraps it to the real enum value before forwarding. AttachShadow must wrap an existing writer;
 * nothing here creates one.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PhysicalCalculator
{
	[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.ResultWriter")]
	public class ResultWriter_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
	{
		static ResultWriter_Accessor()
		{
			// Resolves ResultWriter by name from the PhysCalc assembly's full display name, so the
			// assembly must load under exactly that identity.
			m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.ResultWriter");
		}

		public ResultWriter_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : base(privateObject)
		{
		}

		/// <summary>
		/// A static per accessor class, read by AttachShadow and ShadowedType.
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
		/// Wraps an existing writer, so every later call through the shadow reaches that same
		/// instance.
		/// </summary>
		public static global::PhysicalCalculator.ResultWriter_Accessor AttachShadow(object target)
		{
			return new global::PhysicalCalculator.ResultWriter_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
		}

		/// <summary>
		/// A test can reach the color in three ways: this property, which runs the target's
		/// get_BackgroundColor and set_BackgroundColor; the SetBackgroundColor method; and the
		/// backgroundColor field accessor further down, which touches storage directly. Comparing
		/// these routes shows what each one changes.
		/// </summary>
		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BackgroundColor")]
		public System.ConsoleColor BackgroundColor
		{
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_BackgroundColor@0")]
			get
			{
				System.Type[] types = new System.Type[0];
				object[] values = new object[0];
				return (global::System.ConsoleColor)(object)m_privateObject.Invoke("get_BackgroundColor", (global::System.Type[])types, values);
			}

			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_BackgroundColor@1")]
			set
			{
				System.Type[] types = new System.Type[1];
				object[] values = new object[1];
				types[0] = typeof(System.ConsoleColor);
				values[0] = value;
				m_privateObject.Invoke("set_BackgroundColor", (global::System.Type[])types, (object[])values);
			}
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ForegroundColor")]
		public System.ConsoleColor ForegroundColor
		{
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ForegroundColor@0")]
			get
			{
				System.Type[] types = new System.Type[0];
				object[] values = new object[0];
				return (global::System.ConsoleColor)(object)m_privateObject.Invoke("get_ForegroundColor", (global::System.Type[])types, values);
			}

			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ForegroundColor@1")]
			set
			{
				System.Type[] types = new System.Type[1];
				object[] values = new object[1];
				types[0] = typeof(System.ConsoleColor);
				values[0] = value;
				m_privateObject.Invoke("set_ForegroundColor", (global::System.Type[])types, (object[])values);
			}
		}

		/// <summary>
		/// Forwards to the target's SetBackgroundColor method, which is a separate member from the
		/// property setter above.
		/// </summary>
		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SetBackgroundColor@1")]
		public void SetBackgroundColor(global::System.ConsoleColor color)
		{
			System.Type[] types = new System.Type[1];
			object[] values = new object[1];
			types[0] = typeof(global::System.ConsoleColor);
			values[0] = color;
			m_privateObject.Invoke("SetBackgroundColor", (global::System.Type[])types, (object[])values);
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SetForegroundColor@1")]
		public void SetForegroundColor(global::System.ConsoleColor color)
		{
			System.Type[] types = new System.Type[1];
			object[] values = new object[1];
			types[0] = typeof(global::System.ConsoleColor);
			values[0] = color;
			m_privateObject.Invoke("SetForegroundColor", (global::System.Type[])types, (object[])values);
		}

		/// <summary>
		/// The empty Type array selects the parameterless ResetColor on the target.
		/// </summary>
		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ResetColor@0")]
		public void ResetColor()
		{
			System.Type[] types = new System.Type[0];
			object[] values = new object[0];
			m_privateObject.Invoke("ResetColor", (global::System.Type[])types, (object[])values);
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SetTextMode@1")]
		public void SetTextMode(global::PhysicalCalculator.ResultWriter_Accessor.textMode tm)
		{
			System.Type[] types = new System.Type[1];
			object[] values = new object[1];
			// The overload is looked up against the real enum type, not the accessor. The argument
			// placed in values must therefore be the real value as well.
			types[0] = typeof(global::PhysicalCalculator.ResultWriter.textMode);
			object[] args = values;
			int index = 0;
			object temporaryValue = tm;

			// A null tm is forwarded as null.
			if ((object)tm != (object)null)
			{
				object temporaryObject = temporaryValue;
				global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow shadow = temporaryObject as global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow;

				// The shadow's Target is the enum value it wraps. Forwarding the shadow itself
				// would not match the parameter type selected above.
				if (temporaryObject is global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)
				{
					temporaryValue = shadow.Target;
				}
				else
				{
					temporaryValue = temporaryObject;
				}
			}

			args[index] = temporaryValue;
			m_privateObject.Invoke("SetTextMode", (global::System.Type[])types, (object[])values);
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CheckFile@1")]
		public void CheckFile(ref string ResultText)
		{
			System.Type[] types = new System.Type[1];
			object[] values = new object[1];
			// By-ref string type so that the ref signature matches. Any change CheckFile makes to
			// the text returns through values[0].
			types[0] = global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType(typeof(string));
			values[0] = ResultText;
			m_privateObject.Invoke("CheckFile", (global::System.Type[])types, (object[])values);
			// Copied back after Invoke. Before the call, values[0] still holds the caller's
			// original text.
			ResultText = (string)values[0];
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("WriteLine@1")]
		public void WriteLine(string ResultLine)
		{
			System.Type[] types = new System.Type[1];
			object[] values = new object[1];
			types[0] = typeof(string);
			values[0] = ResultLine;
			m_privateObject.Invoke("WriteLine", (global::System.Type[])types, (object[])values);
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Write@1")]
		public void Write(string ResultText)
		{
			System.Type[] types = new System.Type[1];
			object[] values = new object[1];
			types[0] = typeof(string);
			values[0] = ResultText;
			m_privateObject.Invoke("Write", (global::System.Type[])types, (object[])values);
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("WriteErrorLine@1")]
		public void WriteErrorLine(string ResultLine)
		{
			System.Type[] types = new System.Type[1];
			object[] values = new object[1];
			types[0] = typeof(string);
			values[0] = ResultLine;
			m_privateObject.Invoke("WriteErrorLine", (global::System.Type[])types, (object[])values);
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Close@0")]
		public void Close()
		{
			System.Type[] types = new System.Type[0];
			object[] values = new object[0];
			m_privateObject.Invoke("Close", (global::System.Type[])types, (object[])values);
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FileNameStr")]
		public string FileNameStr
		{
			get
			{
				return (string)(object)m_privateObject.GetField("FileNameStr");
			}

			set
			{
				m_privateObject.SetField("FileNameStr", (object)value);
			}
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FileStreamWriter")]
		public StreamWriter FileStreamWriter
		{
			get
			{
				return (StreamWriter)(object)m_privateObject.GetField("FileStreamWriter");
			}

			set
			{
				m_privateObject.SetField("FileStreamWriter", (object)value);
			}
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ResultLines")]
		public global::System.Collections.Generic.List<string> ResultLines
		{
			get
			{
				// Reads the writer's private list by name and returns it as a List<string>.
				object value = m_privateObject.GetField("ResultLines");
				System.Type temporaryType = typeof(global::System.Collections.Generic.List<string>);

				if (temporaryType.IsSubclassOf(typeof(global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)))
				{
					System.Reflection.MethodInfo method = temporaryType.GetMethod("AttachShadow");
					object[] args = new object[1];
					args[0] = value;
					value = method.Invoke(null, args);
				}

				return (global::System.Collections.Generic.List<string>)(object)(global::System.Collections.Generic.List<string>)value;
			}

			set
			{
				m_privateObject.SetField("ResultLines", (object)value);
			}
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LinesWritten")]
		public int LinesWritten
		{
			get
			{
				return (int)(object)m_privateObject.GetField("LinesWritten");
			}

			set
			{
				m_privateObject.SetField("LinesWritten", (object)value);
			}
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("backgroundColor")]
		public System.ConsoleColor backgroundColor
		{
			get
			{
				return (System.ConsoleColor)(object)m_privateObject.GetField("backgroundColor");
			}

			set
			{
				m_privateObject.SetField("backgroundColor", (object)value);
			}
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("foregroundColor")]
		public System.ConsoleColor foregroundColor
		{
			get
			{
				return (System.ConsoleColor)(object)m_privateObject.GetField("foregroundColor");
			}

			set
			{
				m_privateObject.SetField("foregroundColor", (object)value);
			}
		}

		/// <summary>
		/// Shadows the nested enum ResultWriter+textMode, using the CLR's plus-sign separator for
		/// nested type names. Each instance holds one enum value inside its PrivateObject.
		/// </summary>
		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.ResultWriter+textMode")]
		public class textMode : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
		{
			static textMode()
			{
				m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.ResultWriter+textMode");
			}

			public textMode(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : base(privateObject)
			{
			}

			/// <summary>
			/// Creates a new instance of the referenced type with no arguments, instead of wrapping
			/// an existing value.
			/// </summary>
			public textMode() : base(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(m_privateType.ReferencedType, (object[])null))
			{
			}

			protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

			public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
			{
				get
				{
					return m_privateType;
				}
			}

			/// <summary>
			/// Wraps a boxed textMode value, such as one read from a static field below.
			/// </summary>
			public static global::PhysicalCalculator.ResultWriter_Accessor.textMode AttachShadow(object o)
			{
				return new global::PhysicalCalculator.ResultWriter_Accessor.textMode(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(o, m_privateType));
			}

			/// <summary>
			/// value__ is the CLR name of the field that holds an enum's underlying integer, so
			/// this reads or writes the raw number of the wrapped value.
			/// </summary>
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("value__")]
			public int value__
			{
				get
				{
					return (int)(object)m_privateObject.GetField("value__");
				}

				set
				{
					m_privateObject.SetField("value__", (object)value);
				}
			}

			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Normal")]
			public static global::PhysicalCalculator.ResultWriter_Accessor.textMode Normal
			{
				get
				{
					// The member is fetched as a static field of the enum type and wrapped, and a
					// null comes back as null. Highlight, Warning and Error below follow the same
					// pattern.
					object value = m_privateType.GetStaticField("Normal");
					return (global::PhysicalCalculator.ResultWriter_Accessor.textMode)(object)(value == null ? (global::PhysicalCalculator.ResultWriter_Accessor.textMode)value : global::PhysicalCalculator.ResultWriter_Accessor.textMode.AttachShadow(value));
				}
			}

			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Highlight")]
			public static global::PhysicalCalculator.ResultWriter_Accessor.textMode Highlight
			{
				get
				{
					object value = m_privateType.GetStaticField("Highlight");
					return (global::PhysicalCalculator.ResultWriter_Accessor.textMode)(object)(value == null ? (global::PhysicalCalculator.ResultWriter_Accessor.textMode)value : global::PhysicalCalculator.ResultWriter_Accessor.textMode.AttachShadow(value));
				}
			}

			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Warning")]
			public static global::PhysicalCalculator.ResultWriter_Accessor.textMode Warning
			{
				get
				{
					object value = m_privateType.GetStaticField("Warning");
					return (global::PhysicalCalculator.ResultWriter_Accessor.textMode)(object)(value == null ? (global::PhysicalCalculator.ResultWriter_Accessor.textMode)value : global::PhysicalCalculator.ResultWriter_Accessor.textMode.AttachShadow(value));
				}
			}

			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Error")]
			public static global::PhysicalCalculator.ResultWriter_Accessor.textMode Error
			{
				get
				{
					object value = m_privateType.GetStaticField("Error");
					return (global::PhysicalCalculator.ResultWriter_Accessor.textMode)(object)(value == null ? (global::PhysicalCalculator.ResultWriter_Accessor.textMode)value : global::PhysicalCalculator.ResultWriter_Accessor.textMode.AttachShadow(value));
				}
			}
		}
	}
}
