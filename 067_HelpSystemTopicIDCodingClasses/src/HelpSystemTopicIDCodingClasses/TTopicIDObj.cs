/*
 * Holds one topic entry, made of an identifier, a URL and a context number, and writes it either
 * to a binary stream or as an XML element under a node the caller supplies. The constructor
 * upper-cases both strings. The identifier has no setter, while the URL and number can be changed
 * afterwards without any case change. The remaining members forward class-information and release
 * calls to TObjectHelper, and Dispose only records that it ran.
 */
using Borland.Delphi;
using System.Runtime;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace HelpSystemTopicIDCodingClasses
{
    [Borland.Delphi.TUnitNameAttribute("HelpSystemTopicIDCodingClasses")]
    public partial class TTopicIDObj : System.IDisposable
    {
        internal int FMapNumber;
        internal string FUrlString;
        internal string FTopicID;
        /// <summary>
        /// Set once by Dispose, which is also the only member here that reads it.
        /// </summary>
        protected internal bool Disposed_;

        [Browsable(false)]
        public string TopicID
        {
            get
            {
                return FTopicID;
            }
        }

        [Browsable(false)]
        public string UrlString
        {
            get
            {
                return FUrlString;
            }
            // Stores the value as given, without the upper-casing the constructor applies.
            set
            {
                FUrlString = value;
            }
        }

        [Browsable(false)]
        public int MapNumber
        {
            get
            {
                return FMapNumber;
            }
            set
            {
                FMapNumber = value;
            }
        }

        public void WriteObjToStream(Borland.Vcl.TStream S)
        {
            int l;


            // Each string is written as a 4-byte length followed by its data, then the context
            // number, giving a record such as length 5, "INTRO", length 0, then the number 42.
            l = (TopicID == null ? 0 : TopicID.Length);
            S.WriteBuffer(l, sizeof(int));
            // The first character is passed as the buffer start, so an empty or null identifier
            // writes its zero length only.
            if (l > 0)
                S.WriteBuffer(TopicID[0], l);

            l = (UrlString == null ? 0 : UrlString.Length);
            S.WriteBuffer(l, sizeof(int));
            if (l > 0)
                S.WriteBuffer(UrlString[0], l);

            // The context number comes last, the order in which LoadFromFile reads it after the
            // two strings.
            S.WriteBuffer(MapNumber, sizeof(int));
        }

        public void WriteObjToXml(Borland.Vcl.IXMLNode Root)
        {
            Borland.Vcl.IXMLNode Node;


            // Appends a "TopicObject" element with "TopicString", "TopicNumber" and "TopicUrl"
            // children; the number is stored as decimal text, e.g. 42 becomes "42".
            Node = Root.AddChild(@"TopicObject", -1);

            Node.AddChild(@"TopicString", -1).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(FTopicID));

            Node.AddChild(@"TopicNumber", -1).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.Units.SysUtils.IntToStr(FMapNumber)));

            Node.AddChild(@"TopicUrl", -1).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(FUrlString));
        }

        public TTopicIDObj([System.Runtime.InteropServices.In] string ATopicIDString, [System.Runtime.InteropServices.In] string AUrlString, int AMapNumber)
        {
            // Upper-casing here is what makes stored identifiers and URLs upper case, e.g. "intro"
            // is kept as "INTRO".
            FTopicID = Borland.Vcl.Units.SysUtils.AnsiUpperCase(ATopicIDString);
            FUrlString = Borland.Vcl.Units.SysUtils.AnsiUpperCase(AUrlString);
            FMapNumber = AMapNumber;
        }

        /// <summary>
        /// Class object for TTopicIDObj; its Create takes the same three arguments as the
        /// constructor.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TTopicIDObjClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {

            public TTopicIDObjClass()
            {
                FInstanceTypeHandle = typeof(TTopicIDObj).TypeHandle;
            }

            static TTopicIDObjClass()
            {
                f = new TTopicIDObjClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTopicIDObj).TypeHandle);
            }

            public virtual object Create([System.Runtime.InteropServices.In] string ATopicIDString, [System.Runtime.InteropServices.In] string AUrlString, int AMapNumber)
            {
                return new TTopicIDObj(ATopicIDString, AUrlString, AMapNumber);
            }
        };

        /// <summary>
        /// Releases nothing; the first call sets Disposed_, and later calls have no effect.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }

        /// <summary>
        /// TTopicIDList calls this on its lookup probes inside finally blocks.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// This and the other class-level methods below take the class object as Self and forward
        /// it to TObjectHelper, while FieldAddress and Dispatch forward the instance.
        /// </summary>
        [TMethod(0x04)]
        static public string ClassName(TTopicIDObjClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethod(0x04)]
        static public bool ClassNameIs(TTopicIDObjClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(0x04)]
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        static public Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TTopicIDObjClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [TMethod(0x04)]
        static public System.Type ClassInfo(TTopicIDObjClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethod(0x04)]
        static public bool InheritsFrom(TTopicIDObjClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(0x04)]
        static public System.Reflection.MemberInfo MethodAddress(TTopicIDObjClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(0x04)]
        static public string MethodName(TTopicIDObjClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public Object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref Object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    };
}
