/*
 * Extends the CommandAccessor shadow to reach a PhysicalCalculator.CommandBlockAccessor instance,
 * adding its CommandBlockName property and its private CommandBlock field. Inherited members such
 * as Name and LinesRead keep working because they act through the same m_privateObject that this
 * class's AttachShadow builds. CommandBlock holds another shadowed type, so its accessor wraps the
 * raw object on read and unwraps a shadow on write.
 */
using System;

namespace PhysicalCalculator
{
	[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PhysicalCalculator.CommandBlockAccessor")]
	public class CommandBlockAccessor_Accessor : global::PhysicalCalculator.CommandAccessor_Accessor
	{
		static CommandBlockAccessor_Accessor()
		{
			// Binds to the CommandBlockAccessor type in the same assembly, by the same exact
			// display name the base accessor uses.
			m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.CommandBlockAccessor");
		}

		public CommandBlockAccessor_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : base(privateObject)
		{
		}

		/// <summary>
		/// Hides the base static so that this class binds to CommandBlockAccessor. Static members
		/// of the base class still see the base type.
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
		/// Uses this class's m_privateType, so the PrivateObject is typed as CommandBlockAccessor
		/// rather than as the base type.
		/// </summary>
		public static global::PhysicalCalculator.CommandBlockAccessor_Accessor AttachShadow(object target)
		{
			return new global::PhysicalCalculator.CommandBlockAccessor_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
		}

		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CommandBlockName")]
		public string CommandBlockName
		{
			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_CommandBlockName@0")]
			get
			{
				System.Type[] types = new System.Type[0];
				object[] values = new object[0];
				return (string)(object)m_privateObject.Invoke("get_CommandBlockName", (System.Type[])types, values);
			}

			[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_CommandBlockName@1")]
			set
			{
				System.Type[] types = new System.Type[1];
				object[] values = new object[1];
				types[0] = typeof(string);
				values[0] = value;
				m_privateObject.Invoke("set_CommandBlockName", (System.Type[])types, values);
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

		[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CommandBlock")]
		public global::PhysicalCalculator.CommandList_Accessor CommandBlock
		{
			get
			{
				object fieldValue = m_privateObject.GetField("CommandBlock");
				// A null field stays null rather than being wrapped. Any other value is wrapped in
				// a CommandList_Accessor so that tests can reach its non-public members too.
				return (global::PhysicalCalculator.CommandList_Accessor)(object)(fieldValue == null ? (global::PhysicalCalculator.CommandList_Accessor)fieldValue : global::PhysicalCalculator.CommandList_Accessor.AttachShadow(fieldValue));
			}

			set
			{
				Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject = m_privateObject;
				string fieldName = "CommandBlock";
				object temporaryValue = value;

				// A null value skips the unwrapping and is stored as null.
				if ((object)value != (object)null)
				{
					object temporaryObject = temporaryValue;
					Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow shadow = temporaryObject as Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow;

					// A shadow is replaced by the object it wraps, because the real field expects
					// the wrapped object and not the shadow around it. A plain object passes
					// through unchanged.
					if (temporaryObject is Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)
					{
						temporaryValue = shadow.Target;
					}
					else
					{
						temporaryValue = temporaryObject;
					}
				}

				privateObject.SetField(fieldName, temporaryValue);
			}
		}
	}
}
