namespace Cyvevia.Engines.Delf.Base {
	using System;

	/*
	This class has a less restricting interface than Env because only the
	rootNo and the formInst need to be specified. (Depending on where it
	is used this might be not good enough)
	*/
	sealed class HashRootInst {

		internal int rootNo = 0;
		internal int formNo = 0;

		internal HashRootInst(int rootNo, int formNo) {
			this.rootNo = rootNo;
			this.formNo = formNo;
		}

		internal HashRootInst(Env env) {
			if (env != null) {
				rootNo = env.RootNo;
				formNo = env.getFormInstanceNo();
			} else {
				rootNo = 0;
				formNo = 0;
			}
		}

		public override int GetHashCode() {
			// Sum hash, so (1,2) and (2,1) collide, but Equals still tells them apart.
			return rootNo + formNo;
		}

		public override bool Equals(Object obj) {
			// Throws InvalidCastException if obj is not a HashRootInst.
			return rootNo == (((HashRootInst)obj).rootNo) && formNo == (((HashRootInst)obj).formNo);
		}


		public override string ToString() {
			return "HashRootInst(" + rootNo + "," + formNo + ")";
		}
	} // End of HashRootInst
}
