using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace DelfTypesUnit
{
    [TUnitName("DelfTypesUnit")]
    public partial class TRequiredFormList : System.IDisposable
    {
        /// <summary>
        /// Outer list of groups; every group must be satisfied. Each entry is a TStringList whose
        /// forms are alternatives, any one of which satisfies the group.
        /// </summary>
        internal TObjectList FAndList;
        protected internal bool Disposed_;

        /// <summary>
        /// Out-of-range indexes return an empty string instead of raising. Only the upper bound is
        /// checked, so a negative index still reaches the list.
        /// </summary>
        internal string GetForm(int ANDIndex, int ORIndex)
        {
            var l = Borland.Vcl.Units.SysUtils.EmptyStr;
            if (ANDIndex < this.FAndList.Count && ORIndex < ((TStringList)(((TList)(this.FAndList))[ANDIndex])).Count)
                l = ((TStringList)(((TList)(this.FAndList))[ANDIndex]))[ORIndex];
            return l;
        }/*GetForm*/

        internal int GetANDListCount()
        {
            return this.FAndList.Count;
        }/*GetANDListCount*/

        /// <summary>
        /// Returns 0 for an and-index past the end, so callers can loop without checking
        /// ANDListCount first.
        /// </summary>
        internal int GetORListCount(int AndIndex)
        {
            int l;
            if (AndIndex < this.FAndList.Count)
            {
                l = ((TStringList)(((TList)(this.FAndList))[AndIndex])).Count;
			}
            else
            {
                l = 0;
			}
            return l;

		}/*GetORListCount*/

        /// <summary>
        /// Parses one bracketed group such as ["B12","B7"] into a new or-list holding 12 and 7. A
        /// null or empty input adds no group at all.
        /// </summary>
        internal void AddOrString(string OrString)
        {
            int l, s;
            TStringList @as = new TStringList();
            if (!string.IsNullOrEmpty(OrString))
            {
                this.FAndList.Add(@as);
                // Drops the first and last character (the brackets); a string of two characters or
                // fewer becomes empty.
                OrString = Borland.Vcl.Units.SysUtils.Trim(OrString.Length > 2 ? OrString.Substring(1, OrString.Length - 2) : string.Empty);
                l = Borland.Vcl.Units.SysUtils.AnsiPos("\"B", OrString);
                if (l > 0)
                {
                    do
                    {
                        // Skips past the quote and the B, so the string now begins with the form
                        // name.
                        OrString = OrString.Substring(l + 1);
                        // Finds the closing quote of the name. If none is found the loop goes on
                        // from the remaining text without adding anything.
                        s = Borland.Vcl.Units.SysUtils.AnsiPos("\"", OrString);
                        if (s > 0)
                        {
                            // Substring(0, s - 1) turns the 1-based position from AnsiPos into a
                            // length, so the closing quote is excluded.
                            @as.Add(OrString.Substring(0, s - 1));
                            OrString = OrString.Substring(s);
                        }
                        l = Borland.Vcl.Units.SysUtils.AnsiPos("\"B", OrString);
                    } while (l > 0);
                }
			}
		}/*AddOrString*/

        /// <summary>
        /// Expects the whole list wrapped in one outer pair of brackets, e.g. [["B1","B2"],["B3"]],
        /// which gives two groups: {1,2} and {3}.
        /// </summary>
        public TRequiredFormList(string RequiredForms)

        {
            this.FAndList = new TObjectList();

            // A null or too-short argument becomes empty and produces no groups.
            RequiredForms = Borland.Vcl.Units.SysUtils.Trim((RequiredForms == null ? 0 : RequiredForms.Length) > 2 ? RequiredForms.Substring(1, RequiredForms.Length - 2) : string.Empty);
            // ",[" marks the start of the next group. Pos is 1-based, so the text before it has
            // length l - 1.
            var l = Borland.Delphi.Units.System.Pos(",[", RequiredForms);

            if (l > 0)
            {
                do
                {
                    this.AddOrString(RequiredForms.Substring(0, l - 1));
                    // Substring(l) keeps the "[" of the next group, which AddOrString then strips
                    // as its first character.
                    RequiredForms = RequiredForms.Substring(l);
                    l = Borland.Delphi.Units.System.Pos(",[", RequiredForms);
                } while (l > 0);
            }

            // The last group has no following ",[", so it is added here after the loop.
            if ((RequiredForms == null ? 0 : RequiredForms.Length) > 0)
                this.AddOrString(RequiredForms);

        }/*TRequiredFormList*/


        /// <summary>
        /// Only the first call frees the list; later calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FAndList.Free();

                Disposed_ = true;
            }
        }

        /// <summary>
        /// <para> Adds a new form - to be checked - to one of the and-lists (OrFormList) </para>
        /// </summary>
        /// <returns> Result = True: adding ok; False: adding failed
        /// </returns>
        /// <param name = "ANDIndex"> Index of the and-list that should receive the new form </param>
        /// <param name = "Value"> Name of the form to add </param>
        public bool AddAndListItem(int ANDIndex, string Value)

        {
            bool l = false;
            // Only the upper bound is checked; a negative index is not rejected here.
            if (ANDIndex < this.FAndList.Count)
            {
                ((TStringList)(((TList)(FAndList))[ANDIndex])).Add(Value);
                l = true;
            }
            return l;

        }/*AddAndListItem*/

        /// <summary>
        /// <para> Adds a form that is needed in any case. This procedure operates on the and-list; it needs
        /// no handling of the or-list. </para>
        /// </summary>
        /// <param name = "FormName"> Name of the required form </param>
        public void AddRequiredForm([In] string FormName)
        {
            // Stored as a group with one alternative, so this form itself must exist.
            TStringList @as = new TStringList();

            @as.Add(FormName);
            FAndList.Add(@as);
        }/*AddRequiredForm*/

        /// <summary>
        /// <para> Checks if at least one form in the or-list is existing in the package/root. </para>
        /// </summary>
        /// <returns> Result = True: at least one form has an instance in the package/root;
        /// Result = False: no form is existing
        /// </returns>
        /// <param name = "Package"> Package where the form instance should be asked </param>
        /// <param name = "Root"> Root where the form instance should be asked </param>
        /// <param name = "ORIndex"> Index of the or-list that should be checked (all forms in the OrFormList) </param>
        public bool AtLeastOneORFormExists(string Package, int Root, int ORIndex)

        {
            int l;
            bool s = false;

            // Despite its name, ORIndex selects a group in the and-list; the check runs over that
            // group's alternatives.
            if (ORIndex < FAndList.Count)
            {
                l = 0;
                // Stops at the first form with an instance. An empty group yields false.
                while (!s && l < ((TStringList)(((TList)(FAndList))[ORIndex])).Count)
                {
                    s = DelfFormsUnit.TDelfForms.MinInstance(Package, Root, ((TStringList)(((TList)(FAndList))[ORIndex]))[l]) > 0;
                    l++;
                }
            }

            return s;
        }/*AtLeastOneORFormExists*/


        /// <summary>
        /// <para> Clears the complete and/or-list </para>
        /// </summary>
        public void Clear()
        {
            FAndList.Clear();
        }/*Clear*/


        /// <summary>
        /// <para> Clears the forms of one and-list entry; the entry itself stays </para>
        /// </summary>
        /// <param name = "ANDIndex"> Index of the and-list that should be cleared </param>
        public void ClearAndListItem(int ANDIndex)
        {
            if (ANDIndex < FAndList.Count)
                ((TStringList)(((TList)(FAndList))[ANDIndex])).Clear();

        }/*ClearAndListItem*/

        /// <summary>
        /// <para> Checks if the excluded forms string contains one of the forms of the list </para>
        /// </summary>
        /// <returns> True: ExcludedForms contains at least one of the forms, False: it contains none of them
        /// </returns>
        /// <param name = "ExcludedForms"> String with excluded forms (all the same: "B##","B##", ...) </param>
        public bool ContainsExcludedForms([In] string ExcludedForms)

        {
            // Indexed do-while loops; @do and l are raised by one so that each loop stops after
            // the last index.
            int l;
            bool s = false;
            int @if = 0;
            int @as, bp;
            string by;
            int @do = FAndList.Count - 1;
            bp = @if;
            if ((bp) <= (@do))
            {

                @do++;
                do
                {
                    if (!s)
                    {
                        int @in = 0;
                        l = ((TStringList)(((TList)(FAndList))[bp])).Count - 1;
                        @as = @in;
                        if ((@as) <= (l))
                        {

                            l++;
                            do
                            {
                                if (!s)
                                {
                                    by = "\"B" + ((TStringList)(((TList)(FAndList))[bp]))[@as] + "\"";
                                    s = Borland.Vcl.Units.SysUtils.AnsiPos(by, ExcludedForms) > 0;
                                }
                                @as++;
                            } while ((@as) != (l));
                        }
                    }
                    bp++;
                } while ((bp) != (@do));
            }

            return s;
        }/*ContainsExcludedForms*/


        /// <summary>
        /// <para> Removes the complete and-part from the and/or-list </para>
        /// </summary>
        /// <param name = "ANDIndex"> Index of the and-list that should be removed </param>
        public void RemoveAndListItem(int ANDIndex)
        {
            if (ANDIndex < FAndList.Count)
                FAndList.Delete(ANDIndex);
        }/*RemoveAndListItem*/

        /// <summary>
        /// <para> Removes all forms of the and-or-list that match items in the string. </para>
        /// </summary>
        /// <param name = "ExcludedForms"> String with excluded forms (all the same: "B##","B##", ...) </param>
        public void RemoveExcludedForms([In] string ExcludedForms)
        {
            int l = 0;
            // Indexes advance only when nothing was deleted, so the element that moves into the
            // current slot is checked too.
            while (l < FAndList.Count)
            {
                int s = 0;
                while (s < ((TStringList)(((TList)(FAndList))[l])).Count)
                {
                    string @as = "\"B" + ((TStringList)(((TList)(FAndList))[l]))[s] + "\"";
                    if (Borland.Vcl.Units.SysUtils.AnsiPos(@as, ExcludedForms) > 0)
                        ((TStringList)(((TList)(FAndList))[l])).Delete(s);
                    else
                        s++;
                }
                // A group left with no alternatives is removed entirely; it can no longer be
                // satisfied by any form.
                if (((TStringList)(((TList)(FAndList))[l])).Count == 0)
                    FAndList.Delete(l);
                else
                    l++;
            }
        }/*RemoveExcludedForms*/

        /// <summary>
        /// <para> Deletes all forms in the or-list that already exist in the package/root </para>
        /// </summary>
        /// <param name = "Package"> Package where the form instance should be asked </param>
        /// <param name = "Root"> Root, where the form instance should be asked </param>
        /// <param name = "ORIndex"> Index of the or-list that should be checked </param>
        public void RemoveExistingFormsFromORList(string Package, int Root, int ORIndex)
        {
            // ORIndex selects one group; its satisfied alternatives are deleted, so the group may
            // end up empty.
            if (ORIndex < FAndList.Count)
            {
                int l = 0;
                while (l < ((TStringList)(((TList)(FAndList))[ORIndex])).Count)
                {
                    int s;
                    string @as = ((TStringList)(((TList)(FAndList))[ORIndex]))[l];
                    s = DelfFormsUnit.TDelfForms.MinInstance(Package, Root, @as);
                    if (s > 0)
                        ((TStringList)(((TList)(FAndList))[ORIndex])).Delete(l);
                    else
                        l++;
                }
            }

        }/*RemoveExistingFormsFromORList*/

        /// <summary>
        /// Two-index property Forms[and, or]; out-of-range values return an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Forms")]
        [System.ComponentModel.Browsable(false)]
        public string this[int ANDIndex, int ORIndex]
        {
            get
            {
                return this.GetForm(ANDIndex, ORIndex);
            }
        }/*Forms*/

        [System.ComponentModel.Browsable(false)]
        public int ANDListCount
        {
            get
            {
                return this.GetANDListCount();
            }
        }/*ANDListCount*/

        /// <summary>
        /// Exposes the indexed property ORListCount through an accessor method.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public int get_ORListCount(int AndIndex)
        {
            return this.GetORListCount(AndIndex);
        }/*ORListCount*/

		public void Free() => TObjectHelper.Free(this);
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		[TMethod(4u)]
		public static string ClassName(MetaTRequiredFormList Self) => TObjectHelper.ClassName(Self);
		[TMethod(4u)]
		public static bool ClassNameIs(MetaTRequiredFormList Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTRequiredFormList Self) => TObjectHelper.ClassParent(Self);
		[TMethod(4u)]
		public static System.Type ClassInfo(MetaTRequiredFormList Self) => TObjectHelper.ClassInfo(Self);
		[TMethod(4u)]
		public static bool InheritsFrom(MetaTRequiredFormList Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTRequiredFormList Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);
		[TMethod(4u)]
		public static string MethodName(MetaTRequiredFormList Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);
		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
		static TRequiredFormList() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle); }
    }/*TRequiredFormList*/


}/*DelfTypesUnit*/
