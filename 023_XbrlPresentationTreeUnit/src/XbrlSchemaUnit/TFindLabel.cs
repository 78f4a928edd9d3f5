/*
 * Searches a schema and then, recursively, its child schemas for a label, stopping at the first
 * schema whose linkbases hold one. Each schema's RefFileName is recorded on entry, so no schema is
 * searched twice and shared or circular child links cannot loop. The record lasts as long as the
 * object, so a second Find on the same instance returns false for every schema it has already
 * visited.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;


namespace XbrlSchemaUnit
{
	internal partial class TFindLabel : IDisposable
	{
		internal TStringList FSearchedSchemas;
		
		protected internal bool Disposed_;

		public TFindLabel()
		: base()
		{
			FSearchedSchemas = new TStringList();
		}
		
		/// <summary>
		/// Frees the visited list once; later calls do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FSearchedSchemas.Free();
				Disposed_ = true;
			}
		}
		
		public bool Find(TXbrlSchema Schema, [In] string FullPath, [In] string Id, [In] string Language, out string Caption)
		{
			// The schema was already visited, so Caption is set empty and false is returned
			// without searching.
			bool result = (FSearchedSchemas.IndexOf(Schema.FRefFileName) == -1);
			if (result)
			{
				FSearchedSchemas.Add(Schema.FRefFileName);
				// The key joins FullPath and Id with a colon; for example "a.xsd" and "x" give
				// "a.xsd:x".
				result = Schema.FLinkbaseList.FindLabel(FullPath + ":" + Id, Language, out Caption);
				if (!result)
				{
					int Count = Schema.FChildSchemas.Count;
					for (int I = 0; I < Count; I++)
					{
						// Children are tried in list order and the first hit ends the loop. With
						// no hit, Caption holds the last child's result.
						result = Find(Schema.FChildSchemas[I], FullPath, Id, Language, out Caption);
						if (result)
						{
							break;
						}
					}
				}
			}
			else
			{
				Caption = "";
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// These members forward straight to TObjectHelper, passing this instance or Self.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4U)]
		public static string ClassName(al Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4U)]
		public static bool ClassNameIs(al Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4U)]
		public static __na21253d601aa31a4612b438b ClassParent(al Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4U)]
		public static Type ClassInfo(al Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4U)]
		public static bool InheritsFrom(al Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4U)]
		public static System.Reflection.MemberInfo MethodAddress(al Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4U)]
		public static string MethodName(al Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TFindLabel()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.XbrlSchemaUnit).TypeHandle);
		}
	}
}
