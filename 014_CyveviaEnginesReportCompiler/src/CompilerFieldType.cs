/*
 * Holds one compiler field type code, checked to lie between 0 and LAST_TYPES_NO inclusive
 * whenever it is set. The static factories build one instance per named code and return null if
 * construction throws, which for these in-range constants does not happen.
 */
namespace Cyvevia.Engines.ReportCompiler
{

	using System;
	
	public partial class CompilerFieldType
	{
		public const int UNDEFINED = 0;
		public const int ADDRESS_REF = 1;
		public const int NUMBER = 2;
		public const int STRING = 3;
		public const int BOOLEAN = 4;
		public const int DATE = 5;
		public const int TIME = 6;
        public const int BASEFIELD = 7;
		/// <summary>
		/// Upper bound checked by valueOk; it equals BASEFIELD, so a new code above it has to raise
		/// this value too.
		/// </summary>
		internal static readonly int LAST_TYPES_NO = 7;
		
		private int fieldType;
		
		public static CompilerFieldType typeUndefined()
		{
			try
			{
				return new CompilerFieldType(UNDEFINED);
			}
			catch (System.Exception)
			{
				return null;
			}
		}
		
		public static CompilerFieldType typeNumber()
		{
			try
			{
				return new CompilerFieldType(NUMBER);
			}
			catch (System.Exception)
			{
				return null;
			}
		}
		
		public static CompilerFieldType typeString()
		{
			try
			{
				return new CompilerFieldType(STRING);
			}
			catch (System.Exception)
			{
				return null;
			}
		}
		
		public static CompilerFieldType typeBoolean()
		{
			try
			{
				return new CompilerFieldType(BOOLEAN);
			}
			catch (System.Exception)
			{
				return null;
			}
		}
		
		public static CompilerFieldType typeDate()
		{
			try
			{
				return new CompilerFieldType(DATE);
			}
			catch (System.Exception)
			{
				return null;
			}
		}
		
		public static CompilerFieldType typeTime()
		{
			try
			{
				return new CompilerFieldType(TIME);
			}
			catch (System.Exception)
			{
				return null;
			}
		}

        public static CompilerFieldType typeBasefield()
        {
            try
            {
                return new CompilerFieldType(BASEFIELD);
            }
            catch (System.Exception)
            {
                return null;
            }
        }
		public CompilerFieldType(int ft)
		{
			valueOk(ft);
			fieldType = ft;
		}
		
		/// <summary>
		/// Throws for any code outside 0..LAST_TYPES_NO, such as -1 or 8; both the constructor and
		/// set_Renamed call it before storing the value.
		/// </summary>
		private void  valueOk(int ft)
		{
			if (ft < 0 || LAST_TYPES_NO < ft)
				throw new System.Exception("Illegal compiler field type asignment: " + System.Convert.ToString(ft));
		}
		
		virtual public void set_Renamed(int ft)
		{
			valueOk(ft);
			fieldType = ft;
		}

		virtual public int get_Renamed()
		{
			return fieldType;
		}
	}
}
