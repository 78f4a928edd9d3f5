/*
 * Maps visual row classes to frame classes so that a frame can be created for a given row. A
 * single TRowFrameFactory list, created lazily by GetInstance, holds one TRowFrameInfo per row
 * class. RegisterFrame and UnregisterFrame maintain that list, and GetFrame creates a frame for a
 * row's exact class.
 */
namespace RowFrameFactoryUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using CustomVisualRows;
    using RowUnit;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [TUnitName("RowFrameFactoryUnit")]
    public partial class TRowFrameFactory : TObjectList
    {
        public TRowFrameFactory()
        {
        }

        public TRowFrameFactory(bool AOwnsObjects) : base(AOwnsObjects)
        {
        }

        [TMethod(4)]
        internal static TRowFrameFactory GetInstance(TRowFrameFactory.MetaClass Self)
        {
            if (RowFrameFactoryUnit.Units.RowFrameFactoryUnit.RowFrameFactoryInstance == null)
                RowFrameFactoryUnit.Units.RowFrameFactoryUnit.RowFrameFactoryInstance = new TRowFrameFactory();
            return RowFrameFactoryUnit.Units.RowFrameFactoryUnit.RowFrameFactoryInstance;
        }

        /// <summary>
        /// Matches by object.Equals on the metaclass, so only the exact class counts: a row whose
        /// class descends from a registered one is not found.
        /// </summary>
        internal object Find(TCustomVisualRow.MetaClass aRowClass)
        {
            for (int i = 0; i < base.Count; i++)
            {
                TRowFrameInfo info = base.get_Items(i) as TRowFrameInfo;
                if (object.Equals(info.RowClass, aRowClass))
                    return info;
            }
            return null;
        }

        [TMethod(4)]
        public static void RegisterFrame(TRowFrameFactory.MetaClass Self, TCustomVisualRow.MetaClass aRowClass, [TAliasType(typeof(TCustomFrame.__nff18e4c0f1c56ea513fc06a7))] TCustomFrame.__nff18e4c0f1c56ea513fc06a7 aFrameClass)
        {
            // A row class may be registered only once; a second call throws, naming the class.
            if (GetInstance(Self).Find(aRowClass) == null)
                GetInstance(Self).Add(new TRowFrameInfo(aRowClass, aFrameClass));
            else
                throw new Exception("TRowFrameFactory.RegisterFrame called twice with class " + TCustomRow.ClassName(aRowClass));
        }

        [TMethod(4)]
        public static void UnregisterFrame(TRowFrameFactory.MetaClass Self, TCustomVisualRow.MetaClass aRowClass)
        {
            TRowFrameInfo info = GetInstance(Self).Find(aRowClass) as TRowFrameInfo;
            if (info != null)
                GetInstance(Self).Remove(info);
        }

        [TMethod(4)]
        public static IRowFrame GetFrame(TRowFrameFactory.MetaClass Self, TCustomVisualRow aRow)
        {
            // A null row, or a row whose class has no registered frame, yields null. Otherwise
            // each call creates a new frame with no owner and returns it as IRowFrame.
            if (aRow == null)
                return null;
            TRowFrameInfo info = GetInstance(Self).Find(aRow.ClassType() as TCustomVisualRow.MetaClass) as TRowFrameInfo;
            if (info != null)
                return (IRowFrame)(info.FrameClass.Create(null) as TCustomFrame);
            return null;
        }

        static TRowFrameFactory() => RuntimeHelpers.RunClassConstructor(typeof(RowFrameFactoryUnit.Units.RowFrameFactoryUnit).TypeHandle);
    }
}
