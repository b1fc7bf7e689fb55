/*
 * Exposes the PhysicalCalculator.FormatProviderKind enum to tests through reflection. The static
 * properties read the enum's named members as static fields of the resolved type. The value__
 * property reads or writes the underlying integer of one wrapped enum value. These are the values
 * the FormatProviderSource shadows elsewhere in this document pass and return.
 */
namespace PhysicalCalculator
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    

    /// <summary>This class provides test methods for accessing members of PhysicalCalculator.FormatProviderKind (shadowed)</summary>
    [ShadowingAttribute("PhysicalCalculator.FormatProviderKind")]
    public class FormatProviderKind_Accessor : BaseShadow
    {
        #region Class Constructor

        static FormatProviderKind_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.FormatProviderKind");
        }

        #endregion

        #region Common Accessor Constructor

        public FormatProviderKind_Accessor(PrivateObject target) : 
                base(target)
        {
        }

        /// <summary>
        /// Wraps a new default instance of the shadowed type, built from the referenced type with
        /// null as the constructor argument list.
        /// </summary>
        public FormatProviderKind_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType, null))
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

        public static FormatProviderKind_Accessor AttachShadow(Object target)
        {
            return new FormatProviderKind_Accessor(new PrivateObject(target, m_privateType));
        }



        #endregion

        #region Shadow Properties

        /// <summary>
        /// value__ is the runtime's name for an enum's backing field; its type here is int.
        /// </summary>
        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                return (int)m_privateObject.GetField("value__");
            }
            set
            {
                m_privateObject.SetField("value__", value);
            }
        }

        /// <summary>
        /// Enum members are stored as static fields, so GetStaticField reads them by name on every
        /// access. The boxed result is then cast to FormatProviderKind.
        /// </summary>
        [ShadowingAttribute("InvariantFormatProvider")]
        public static FormatProviderKind InvariantFormatProvider
        {
            get
            {
                return (FormatProviderKind)m_privateType.GetStaticField("InvariantFormatProvider");
            }
        }

        [ShadowingAttribute("DefaultFormatProvider")]
        public static FormatProviderKind DefaultFormatProvider
        {
            get
            {
                return (FormatProviderKind)m_privateType.GetStaticField("DefaultFormatProvider");
            }
        }

        [ShadowingAttribute("InheritedFormatProvider")]
        public static FormatProviderKind InheritedFormatProvider
        {
            get
            {
                return (FormatProviderKind)m_privateType.GetStaticField("InheritedFormatProvider");
            }
        }


        #endregion
    }
}
