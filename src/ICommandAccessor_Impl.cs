/*
 * Lets tests call the members of the PhysicalCalculator.ICommandAccessor interface on an
 * implementing object through reflection. The interface type is resolved once; each property or
 * method then forwards by name to the wrapped instance. By-reference arguments are copied back
 * after each call. The class also implements ICommandAccessor_Accessor, and all of its shadow
 * members are virtual, so derived accessors can override them. Besides the members shared with
 * CommandAccessorStack_Accessor, it offers the read-only Name and IsEmpty properties.
 */
namespace PhysicalCalculator
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    /// <summary>This class provides test methods for accessing members of PhysicalCalculator.ICommandAccessor</summary>
    public class ICommandAccessor_Impl : BaseShadow, ICommandAccessor_Accessor
    {
        #region Class Constructor

        static ICommandAccessor_Impl()
        {
            // The shadowed type is an interface, so member lookup uses the interface's declared
            // members, and any attached object is expected to implement them.
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.ICommandAccessor");
        }

        #endregion

        #region Common Accessor Constructor

        /// <summary>
        /// Only this constructor and AttachShadow create instances, because an interface has no
        /// constructor for a parameterless wrapper to call.
        /// </summary>
        public ICommandAccessor_Impl(PrivateObject target) : 
                base(target)
        {
        }

        #endregion

        #region Intrastructure

        protected static PrivateType m_privateType;

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static ICommandAccessor_Impl AttachShadow(Object target)
        {
            return new ICommandAccessor_Impl(new PrivateObject(target, m_privateType));
        }



        #endregion

        #region Shadow Methods and Constructors and Properties

        /// <summary>
        /// Read-only here: the shadow declares no setter.
        /// </summary>
        [ShadowingAttribute("Name")]
        public virtual string Name
        {
            [ShadowingAttribute("get_Name@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return (string)m_privateObject.Invoke("get_Name", paramTypes, paramValues);
            }
        }

        [ShadowingAttribute("OutputTracelevel")]
        public virtual TraceLevels OutputTracelevel
        {
            [ShadowingAttribute("get_OutputTracelevel@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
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
        public virtual FormatProviderKind FormatProviderSource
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

        /// <summary>
        /// Calls the hidden getter on each read, so the value reflects the wrapped object's state
        /// at that moment.
        /// </summary>
        [ShadowingAttribute("IsEmpty")]
        public virtual bool IsEmpty
        {
            [ShadowingAttribute("get_IsEmpty@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return (bool)m_privateObject.Invoke("get_IsEmpty", paramTypes, paramValues);
            }
        }

        /// <summary>
        /// Sends ResultLine in by reference and copies the target's final value back, while also
        /// returning the method's string result.
        /// </summary>
        [ShadowingAttribute("GetCommandLine@1")]
        public virtual string GetCommandLine(ref string ResultLine)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = BaseShadow.MakeByRefType(typeof(string));
            paramValues[0] = ResultLine;
            string retVal = (string)m_privateObject.Invoke("GetCommandLine", paramTypes, paramValues);
            ResultLine = (string)paramValues[0];
            return retVal;
        }

        #endregion
    }
}
