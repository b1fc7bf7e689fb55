/*
 * Extends the CommandAccessor shadow to reach a PhysicalCalculator.CommandFileAccessor instance,
 * adding its Dispose method, its FileNameStr property and its private StreamReader field. Every
 * call forwards by name through the PrivateObject that AttachShadow builds from this class's own
 * m_privateType.
 */
using System;
using System.IO;


namespace PhysicalCalculator
{
	[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.CommandFileAccessor")]
	public class CommandFileAccessor_Accessor : global::PhysicalCalculator.CommandAccessor_Accessor
	{
		static CommandFileAccessor_Accessor()
		{
			// Binds to CommandFileAccessor by name in the PhysCalc assembly, so the assembly must
			// resolve under exactly this display name.
			m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.CommandFileAccessor");
		}

		public CommandFileAccessor_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : base(privateObject)
		{
		}

		/// <summary>
		/// Hides the base static so this shadow binds to CommandFileAccessor instead of
		/// CommandAccessor.
		/// </summary>
		protected static new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

		public static new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
		{
			get
			{
				return m_privateType;
			}
		}

		/// <summary>
		/// Wraps an existing file accessor instance; nothing here opens a file or creates a target.
		/// </summary>
		public static global::PhysicalCalculator.CommandFileAccessor_Accessor AttachShadow(object target)
		{
			return new global::PhysicalCalculator.CommandFileAccessor_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
		}

		/// <summary>
		/// Forwards to the target's own Dispose. The shadow itself holds no resources of its own.
		/// </summary>
		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Dispose@0")]
		public void Dispose()
		{
			System.Type[] types = new System.Type[0];
			object[] values = new object[0];
			m_privateObject.Invoke("Dispose", (System.Type[])types, values);
		}

		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FileNameStr")]
		public string FileNameStr
		{
			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_FileNameStr@0")]
			get
			{
				System.Type[] types = new System.Type[0];
				object[] values = new object[0];
				return (string)(object)m_privateObject.Invoke("get_FileNameStr", (System.Type[])types, values);
			}

			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_FileNameStr@1")]
			set
			{
				// The one-element Type array selects the string setter, and the new name travels
				// in values.
				System.Type[] types = new System.Type[1];
				object[] values = new object[1];
				types[0] = typeof(string);
				values[0] = value;
				m_privateObject.Invoke("set_FileNameStr", (System.Type[])types, values);
			}
		}

		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsEmpty")]
		public override bool IsEmpty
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
		public override string GetCommandLine(ref string ResultLine)
		{
			System.Type[] types = new System.Type[1];
			object[] values = new object[1];
			types[0] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType((System.Type)typeof(string));
			values[0] = ResultLine;
			string result = (string)(object)m_privateObject.Invoke("GetCommandLine", (System.Type[])types, values);
			ResultLine = (string)values[0];
			return result;
		}

		/// <summary>
		/// Exposes the target's reader field directly. Setting it replaces the stored StreamReader
		/// without calling any of the target's code, and the previous reader is not disposed here.
		/// </summary>
		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FileReader")]
		public StreamReader FileReader
		{
			get
			{
				return (StreamReader)(object)m_privateObject.GetField("FileReader");
			}

			set
			{
				m_privateObject.SetField("FileReader", (object)value);
			}
		}
	}
}
