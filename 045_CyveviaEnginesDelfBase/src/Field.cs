/*
 * An abstract Section that reports the sub-class name "Field" and meta type 5. It keeps its name
 * as a string array. The four endless-list commands are passed up to the parent section unchanged.
 */
using System;

namespace Cyvevia.Engines.Delf.Base
{
    public abstract class Field : Section
    {
        public Field()
        {
        }

        public Field(Form formRoot, Section parent, int nodeNo)
            : base(formRoot, parent, nodeNo)
        {
        }

        public Field(Form formRoot, Section parent, String[] name, int nodeNo)
            : base(formRoot, parent, nodeNo)
        {
            this.name = name;
        }

        public override String getNodeSubClassName()
        {
            return "Field";
        }

        public override int getMetaType()
        {
            return 5;
        }

        public void setName(String[] name)
        {
            this.name = name;
        }

        public void setName(String name)
        {
            // The array length comes from DomKnow.droot.nameCatLength(). Every slot is set to an
            // empty string, then the given name goes in slot 0, so that length must be at least 1.
            this.name = new string[DomKnow.droot.nameCatLength()];
            for (int i = 0; i < this.name.Length; i++)
                this.name[i] = "";
            this.name[0] = name;
        }

        //
        // Forward these methods to the appropriate parent:
        //

        internal override BArg cmDCBEndlessAdd(BArg arg, Env env)
        {
            // Uses the parent section, so parent must be set before these calls, or a
            // NullReferenceException is thrown.
            return parent.cmDCBEndlessAdd(arg, env);
        }

        internal override BArg cmDCBEndlessInsert(BArg arg, Env env)
        {
            return parent.cmDCBEndlessInsert(arg, env);
        }

        internal override BArg cmDCBEndlessDelete(BArg arg, Env env)
        {
            return parent.cmDCBEndlessDelete(arg, env);
        }

        internal override BArg cmDCBEndlessClrList(BArg arg, Env env)
        {
            return parent.cmDCBEndlessClrList(arg, env);
        }
    }
}
