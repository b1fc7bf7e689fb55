/*
 * Exposes the PhysicalCalculator.TraceLevels enum to tests through reflection. Static properties
 * read each named member as a static field of the resolved type. The value__ property reaches the
 * underlying byte of one wrapped value. This enum type is what the OutputTracelevel shadows
 * elsewhere in this document take and return.
 */
namespace PhysicalCalculator
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    

    /// <summary>This class provides test methods for accessing members of PhysicalCalculator.TraceLevels (shadowed)</summary>
    [ShadowingAttribute("PhysicalCalculator.TraceLevels")]
    public class TraceLevels_Accessor : BaseShadow
    {
        #region Class Constructor

        static TraceLevels_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.TraceLevels");
        }

        #endregion

        #region Common Accessor Constructor

        public TraceLevels_Accessor(PrivateObject target) : 
                base(target)
        {
        }

        /// <summary>
        /// Wraps a new default instance of the shadowed type, built with null as the constructor
        /// argument list.
        /// </summary>
        public TraceLevels_Accessor() : 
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

        public static TraceLevels_Accessor AttachShadow(Object target)
        {
            return new TraceLevels_Accessor(new PrivateObject(target, m_privateType));
        }



        #endregion

        #region Shadow Properties

        /// <summary>
        /// The backing field here is a byte, unlike FormatProviderKind's int. The getter's unboxing
        /// cast would throw if the field held any other type.
        /// </summary>
        [ShadowingAttribute("value__")]
        public byte value__
        {
            get
            {
                return (byte)m_privateObject.GetField("value__");
            }
            set
            {
                m_privateObject.SetField("value__", value);
            }
        }

        /// <summary>
        /// Each static property looks its member up by exact name on every read. A renamed
        /// TraceLevels member therefore fails here at run time with a missing-field error, not at
        /// compile time.
        /// </summary>
        [ShadowingAttribute("None")]
        public static TraceLevels None
        {
            get
            {
                return (TraceLevels)m_privateType.GetStaticField("None");
            }
        }

        [ShadowingAttribute("Results")]
        public static TraceLevels Results
        {
            get
            {
                return (TraceLevels)m_privateType.GetStaticField("Results");
            }
        }

        [ShadowingAttribute("FileEnterLeave")]
        public static TraceLevels FileEnterLeave
        {
            get
            {
                return (TraceLevels)m_privateType.GetStaticField("FileEnterLeave");
            }
        }

        [ShadowingAttribute("FunctionEnterLeave")]
        public static TraceLevels FunctionEnterLeave
        {
            get
            {
                return (TraceLevels)m_privateType.GetStaticField("FunctionEnterLeave");
            }
        }

        [ShadowingAttribute("BlockEnterLeave")]
        public static TraceLevels BlockEnterLeave
        {
            get
            {
                return (TraceLevels)m_privateType.GetStaticField("BlockEnterLeave");
            }
        }

        [ShadowingAttribute("Debug")]
        public static TraceLevels Debug
        {
            get
            {
                return (TraceLevels)m_privateType.GetStaticField("Debug");
            }
        }

        [ShadowingAttribute("Low")]
        public static TraceLevels Low
        {
            get
            {
                return (TraceLevels)m_privateType.GetStaticField("Low");
            }
        }

        [ShadowingAttribute("Normal")]
        public static TraceLevels Normal
        {
            get
            {
                return (TraceLevels)m_privateType.GetStaticField("Normal");
            }
        }

        [ShadowingAttribute("High")]
        public static TraceLevels High
        {
            get
            {
                return (TraceLevels)m_privateType.GetStaticField("High");
            }
        }

        /// <summary>
        /// Read like the others; no value is computed from the other levels here, it is whatever
        /// the enum defines for All.
        /// </summary>
        [ShadowingAttribute("All")]
        public static TraceLevels All
        {
            get
            {
                return (TraceLevels)m_privateType.GetStaticField("All");
            }
        }


        #endregion
    }
}
