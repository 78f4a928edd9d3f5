/*
 * Abstract section kind that reports itself as "Group", with meta type 3 where Form reports 0.
 */
namespace Cyvevia.Engines.Delf.Base {
	using System;
	/**
	* Abstract group parent class.
	*/
	public abstract class Group:
	Section {
		public Group() {}
		public Group(Form formRoot, Section parent, String[] name, int nodeNo):
			base(formRoot, parent, name, nodeNo) {}

		public override string getNodeSubClassName(){
			return "Group";
		}

		public override int getMetaType(){
			return 3;
		}
	} // End of Group
}
