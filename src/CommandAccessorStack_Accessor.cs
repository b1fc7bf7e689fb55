/*
 * Gives tests reflective access to the members of PhysicalCalculator.CommandAccessorStack. A
 * static constructor resolves the target type once by assembly and type name. Each instance wraps
 * one PrivateObject, either passed in or built by AttachShadow around an existing object. Every
 * shadow member packs argument types and values into parallel arrays, calls the hidden member by
 * name, and casts the boxed result back. A renamed member or changed signature in the target
 * therefore shows up only at run time, as a missing-member failure.
 */
namespace PhysicalCalculator
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    

    /// <summary>This class provides test methods for accessing members of PhysicalCalculator.CommandAccessorStack (shadowed)</summary>
    [ShadowingAttribute("PhysicalCalculator.CommandAccessorStack")]
    public class CommandAccessorStack_Accessor : BaseShadow
    {
        #region Class Constructor

        static CommandAccessorStack_Accessor()
        {
            // Runs once, before the first use of this class, so m_privateType is ready before any
            // AttachShadow call. If the named assembly cannot be loaded, the type initializer
            // fails and every later use of the class throws.
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.CommandAccessorStack");
        }

        #endregion

        #region Common Accessor Constructor

        public CommandAccessorStack_Accessor(PrivateObject target) : 
                base(target)
        {
        }

        #endregion

        #region Intrastructure

        /// <summary>
        /// Shared by all instances and used only to find members on the shadowed type. The object
        /// each instance acts on is held in m_privateObject, which comes from BaseShadow.
        /// </summary>
        protected static PrivateType m_privateType;

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps an object the code under test already built. Pairing it with m_privateType makes
        /// member lookup run against the shadowed type, not only the object's runtime type.
        /// </summary>
        public static CommandAccessorStack_Accessor AttachShadow(Object target)
        {
            return new CommandAccessorStack_Accessor(new PrivateObject(target, m_privateType));
        }



        #endregion

        #region Shadow Methods and Constructors and Properties

        /// <summary>
        /// The text in each ShadowingAttribute names the shadowed member. The number after the @
        /// matches the accessor's parameter count: zero for a getter, one for a setter's value.
        /// </summary>
        [ShadowingAttribute("OutputTracelevel")]
        public TraceLevels OutputTracelevel
        {
            [ShadowingAttribute("get_OutputTracelevel@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Invoke returns a boxed object, so this cast throws if the hidden getter yields
                // something other than a TraceLevels value.
                return (TraceLevels)m_privateObject.Invoke("get_OutputTracelevel", paramTypes, paramValues);
            }
            [ShadowingAttribute("set_OutputTracelevel@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(TraceLevels);
                paramValues[0] = value;
                m_privateObject.Invoke("set_OutputTracelevel", paramTypes, paramValues);
            }
        }

        [ShadowingAttribute("FormatProviderSource")]
        public FormatProviderKind FormatProviderSource
        {
            [ShadowingAttribute("get_FormatProviderSource@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return (FormatProviderKind)m_privateObject.Invoke("get_FormatProviderSource", paramTypes, paramValues);
            }
            [ShadowingAttribute("set_FormatProviderSource@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(FormatProviderKind);
                paramValues[0] = value;
                m_privateObject.Invoke("set_FormatProviderSource", paramTypes, paramValues);
            }
        }

        [ShadowingAttribute("GetName@0")]
        public string GetName()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            return (string)m_privateObject.Invoke("GetName", paramTypes, paramValues);
        }

        /// <summary>
        /// The call can change the caller's ResultLine as well as return a string.
        /// </summary>
        [ShadowingAttribute("GetCommandLine@1")]
        public string GetCommandLine(ref string ResultLine)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            // The parameter is declared as a by-reference string so that reflection matches the
            // target's ref parameter.
            paramTypes[0] = BaseShadow.MakeByRefType(typeof(string));
            paramValues[0] = ResultLine;
            string retVal = (string)m_privateObject.Invoke("GetCommandLine", paramTypes, paramValues);
            // Reflection writes the callee's final ref value into the paramValues slot. Copying it
            // out here is what makes that change visible; without this step ResultLine would keep
            // its old value.
            ResultLine = (string)paramValues[0];
            return retVal;
        }

        #endregion
    }
}
