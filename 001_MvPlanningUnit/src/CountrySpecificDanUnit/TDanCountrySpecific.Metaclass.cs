/*
 * Provides a class-level descriptor for TDanCountrySpecific. Its static instance, stored in bzc,
 * records the described type's handle and parent value, and creates TDanCountrySpecific objects
 * from a BaseAppStorageUnit.TBaseAppStorageUnit. It also answers two node-GUID questions from
 * fixed lists. The static constructor builds that instance and then forces TDanCountrySpecific's
 * own static initialisation, so first use of the descriptor also sets up the described class. Both
 * GUID checks depend only on their string argument and read no instance state, so the answer for a
 * given GUID is the same on every call.
 */
using System;
using System.Runtime.InteropServices;


namespace CountrySpecificDanUnit
{
  public partial class TDanCountrySpecific : CountrySpecificBaseUnit.TBaseCountrySpecific
  {
    #region fm
		[ComVisible(false), CLSCompliant(false)]
		public partial class se : MetaTDanCountrySpecific
		{
			/// <summary>
			/// The base constructor runs first, so any value it put in the two fields below is
			/// replaced here.
			/// </summary>
			public se() : base()
			{
				// Stores the type handle of TDanCountrySpecific rather than of se, so the field
				// names the described class, not the descriptor class.
				FInstanceTypeHandle=typeof(TDanCountrySpecific).TypeHandle;
				// Reading this static field first runs the static initialisation of its declaring
				// class if that has not run yet.
				FClassParent=CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms;
			}

			/// <summary>
			/// Runs at most once per application domain, before first use of se.
			/// </summary>
			static se()
			{
				// This is assigned before the next step, so any code reached from
				// TDanCountrySpecific's static constructor that reads bzc already finds this
				// instance.
				bzc=new TDanCountrySpecific.se();
				// RunClassConstructor runs TDanCountrySpecific's static constructor if it has not
				// run yet and does nothing otherwise.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDanCountrySpecific).TypeHandle);
			}

      /// <summary>
      /// Returns true only when NodeGuid exactly matches one of the listed GUIDs, and false for
      /// everything else. Matching uses C# string equality, which is ordinal and case-sensitive.
      /// The same GUID in lower case, without braces or with extra spaces does not match. A null or
      /// empty NodeGuid matches nothing and yields false. To include another node, append another
      /// || clause with its GUID in the same braced upper-case form.
      /// </summary>
      public override bool AddVisibleInMinimalDoc(string NodeGuid) 
      {
        // The || chain stops at the first match, so the order of clauses affects only how many
        // comparisons run, not the result. For example, "{7BA7A806-CAA3-4E16-9E40-122893B74339}"
        // returns true at the first comparison. The same text in lower case fails every comparison
        // and returns false.
        return (
          (NodeGuid == "{7BA7A806-CAA3-4E16-9E40-122893B74339}") ||
          (NodeGuid == "{D251F1A6-F2B5-4F81-B703-6BEAFEEB5F27}") ||
          (NodeGuid == "{9956C756-CCA8-4919-BB28-84FCE9020905}") ||
          (NodeGuid == "{9670A748-99F2-4020-98D3-1C708B217446}") ||
          (NodeGuid == "{85DBA5E1-1BE3-44C4-9C74-0EC6F951ACA1}") ||
          (NodeGuid == "{A513B4E4-772A-4178-BF3E-31FC484D5EA8}") ||
          (NodeGuid == "{39A96EA1-97E8-40C5-BD04-D0D639EFF310}") ||
          (NodeGuid == "{D063F93A-20EF-4BBD-BE74-4982F179BDB0}") ||
          (NodeGuid == "{B676FE9A-B6BA-405B-AE30-208532140E1E}") ||
          (NodeGuid == "{331D0140-0110-432F-9140-B44B06D00EAC}") ||
          (NodeGuid == "{9E2AA459-3E4F-4C1D-8C95-EEFC97D1009B}") ||
          (NodeGuid == "{A4C6D2E6-E26F-443B-A22B-F9BB801AF840}") ||
          (NodeGuid == "{69AF2BA9-F6DD-408F-85A4-E263D430262B}") ||
          (NodeGuid == "{84789DB1-E35A-4131-9031-1FD05194A2DC}") ||
          (NodeGuid == "{F7B9D5FA-213C-4AD6-8854-ACAD5C177AE0}") ||
          (NodeGuid == "{08924B40-C25F-4175-A0D5-FBD70D6F56C3}") ||
          (NodeGuid == "{41E3E90E-E9A5-4A26-9D5F-E0CC6F41EA4F}") ||
          (NodeGuid == "{934C029C-EF26-4523-877C-C7BA5C6F0678}") ||
          (NodeGuid == "{505E8DFB-F993-4C72-A7A5-325DCA143C3D}") ||
          (NodeGuid == "{F246568A-C8F4-4662-B8A2-058A6333EEBC}") ||
          (NodeGuid == "{DDE224D1-5B43-4D9C-AAE9-9F90CD856DBF}") ||
          (NodeGuid == "{19F99288-442A-4C57-B34A-FA73E494E9FF}") ||
          (NodeGuid == "{D8A7461C-FBF4-40BC-A841-24EAB6E67BB5}") ||
          (NodeGuid == "{1FF71796-09D1-451B-BD3C-BAB93D282621}") ||
          (NodeGuid == "{2311BC9B-2EEE-4076-9870-FFFE14C74D32}") ||
          (NodeGuid == "{1C181141-0CB8-4353-AC32-A0C12C1D445D}") ||
          (NodeGuid == "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}") ||
          (NodeGuid == "{A26B0DE0-8A4C-4311-9C36-260A2276C2B1}") ||
          (NodeGuid == "{7B138523-AC8F-4D14-8D8E-66BDB85F1420}") ||
          (NodeGuid == "{45E60381-CFD3-4249-8609-CBBF0206627A}") ||
          (NodeGuid == "{F0C97491-FFDA-48F3-A63E-5E94478C7511}") ||
          (NodeGuid == "{7B978510-D736-4618-B477-4683CE11D7F8}") ||
          (NodeGuid == "{E3F42AE7-7B6D-4596-851C-11A9A286ECE2}") ||
          (NodeGuid == "{7621ADB5-BF5B-4D04-B552-6875BDAB2963}") ||
          (NodeGuid == "{BE92263A-10C6-416A-8676-5C038722DE05}") ||
          (NodeGuid == "{81C635D5-93C2-49D3-B9B2-13624126DC6D}") ||
          (NodeGuid == "{B56890A9-BCC8-483C-94BB-F36A30DA7FCC}") ||
          (NodeGuid == "{1379A66B-5679-48E6-8EA2-44A40F02F054}") ||
          (NodeGuid == "{52B49025-3469-4EE1-808B-C9C6869CFE9B}") ||
          (NodeGuid == "{C83351E8-03D9-4809-BB60-B80803644A98}") ||
          (NodeGuid == "{5163AF39-4E2B-4AF2-B5FB-C39530B9BEE1}") ||
          (NodeGuid == "{A44FFE38-192F-4B74-B779-380571C73445}") ||
          (NodeGuid == "{3A391B32-982F-4431-81CD-11D2BB959526}") ||
          (NodeGuid == "{23E4C8BE-B929-443B-ABA8-67CE61262195}") ||
          (NodeGuid == "{17300101-DCAC-4094-B619-DA7192971DA9}") ||
          (NodeGuid == "{2EC6E1A7-8F62-4017-BA74-46BB263E7846}") ||
          (NodeGuid == "{713B2EC1-B8AC-4853-96D1-622246AD9BEF}") ||
          (NodeGuid == "{90A7F203-B039-414A-8D89-20025FC1E1EE}") ||
          (NodeGuid == "{D7B744BD-8956-4C61-807A-1A25A85741B0}") ||
          (NodeGuid == "{B70E3740-3105-4580-BF3C-441CAF45C25A}") ||
          (NodeGuid == "{9EAE06F8-6BB6-48EA-B50D-C6B900049B64}") ||
          (NodeGuid == "{0D9EE16B-A3FE-4072-8453-540C159A53A4}") ||
          (NodeGuid == "{7F728A28-2932-4ECA-9660-F71CFFA3A29E}") ||
          (NodeGuid == "{E9471CA8-449B-4606-8857-FF789FC9EDD8}") ||
          (NodeGuid == "{A08C2166-B210-489F-A9EE-375DDAADCEE9}") ||
          (NodeGuid == "{3FA04529-79E6-4A83-A232-92C37A207927}") ||
          (NodeGuid == "{6C1B2EA8-B37C-4036-A1B5-5B779432094F}") ||
          (NodeGuid == "{E544DE21-B0A6-445E-97F4-ECD79E72E746}") ||
          (NodeGuid == "{4704DFF7-6B71-402F-939B-75BAA886EF20}") ||
          (NodeGuid == "{5BBAAE95-9847-42C9-B181-C9A3325EAA79}") ||
          (NodeGuid == "{178391A6-DEB9-4420-B9BC-373A5672BFBB}") ||
          (NodeGuid == "{10B5C1EE-C08F-4578-AE92-C84AFB519A45}") ||
          (NodeGuid == "{32D77F1E-D1E6-4B5C-A874-FE80A8CB4AB3}") ||
          (NodeGuid == "{C5946C7A-964F-4CF5-A72A-9A46AA39EDF2}") ||
          (NodeGuid == "{8171B65C-69DE-4FF8-98C5-75822184A7DA}") ||
          (NodeGuid == "{3ACFF48D-9B69-458F-BFBF-3672CD5347D8}") ||
          (NodeGuid == "{56D87497-2F6D-409A-AE2A-958E9E6BA157}") ||
          (NodeGuid == "{1D5A7612-612A-4FFF-BAD7-EDF456CDB240}") ||
          (NodeGuid == "{9A89005E-F117-4BAE-88F1-ED0AF7F1B484}") ||
          (NodeGuid == "{9DEC4790-69CE-4456-8D24-E2092606183C}") ||
          (NodeGuid == "{EC5A2F06-3EF5-4798-8834-4BDAA5D45F24}") ||
          (NodeGuid == "{98CEEAE5-BA02-475E-A448-11B20D772FB2}") ||
          (NodeGuid == "{5B791F19-A637-4140-BA78-9E6F24896DE1}") ||
          (NodeGuid == "{2FE523F5-5398-4D58-A73C-DD0B2201D995}") ||
          (NodeGuid == "{574947CB-2887-416D-87BE-0BD99408368D}") ||
          (NodeGuid == "{D422C875-5AFE-4ED2-AA93-CCC7CFA71B23}") ||
          (NodeGuid == "{683CD79C-22AB-46E7-B59B-961694120941}") ||
          (NodeGuid == "{88B9C49F-F57D-43D4-B09F-0801838515F5}") ||
          (NodeGuid == "{B12A83FA-7604-4919-854B-A82BE74E67B9}") ||
          (NodeGuid == "{3F86D237-FA1E-4A17-8380-71DE018E12AA}") ||
          (NodeGuid == "{C6295EF2-03CC-46AB-AB44-7814F4F50322}") ||
          (NodeGuid == "{12CEC183-60E5-428E-BA00-56689AF0EF92}") ||
          (NodeGuid == "{1000E3A4-73F9-4495-A08C-17C121FDD1B7}") ||
          (NodeGuid == "{3DDF1725-B7D6-4597-8F5F-404C61FA6CD1}") ||
          (NodeGuid == "{2702562F-A386-4110-ADAE-3912E221D0B0}") ||
          (NodeGuid == "{54812F32-FAFC-4C57-AD36-B632DB9E4DEE}") ||
          (NodeGuid == "{62D17BF8-2098-4AE6-86B4-0A2629E8E626}") ||
          (NodeGuid == "{23C2C504-64C5-4C98-A09F-2A2469BDD244}") ||
          (NodeGuid == "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}") ||
          (NodeGuid == "{091C934B-05D5-421C-A65D-3AA9B3EF5C9A}") ||
          (NodeGuid == "{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}") ||
          (NodeGuid == "{9C791C62-77C3-458D-B0D4-23097D70C8AC}") ||
          (NodeGuid == "{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}") ||
          (NodeGuid == "{66AB0C7A-1BFA-4F5F-B883-5E86CCB28E53}") ||
          (NodeGuid == "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}") ||
          (NodeGuid == "{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}") ||
          (NodeGuid == "{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}") ||
          (NodeGuid == "{445C7733-B13B-49FC-B6DA-447E7C66E8C3}") ||
          (NodeGuid == "{F470ED0C-8625-4BEA-9F87-8BCF4744B179}") ||
          (NodeGuid == "{FE88E72E-E591-4B6D-9645-8498FC79E12E}") ||
          (NodeGuid == "{4FC0A957-5DF3-4555-B4B4-5580A222188B}") ||
          (NodeGuid == "{5B7D90CD-745D-4382-A9B3-B7E001B930FE}") ||
          (NodeGuid == "{C6785943-93DB-4C92-AB54-F09E64936056}") ||
          (NodeGuid == "{15A9F1E6-0EFF-47C7-BEB4-2A4F0121CAB5}") ||
          (NodeGuid == "{EDAD9DAE-64F9-42E6-836F-71A7BA51D226}") ||
          (NodeGuid == "{F588A3E5-17E8-4308-93CD-B6681FC98E00}") ||
          (NodeGuid == "{4D373CD1-260B-4B07-BD17-656FAC55BA32}") ||
          (NodeGuid == "{90FBBA53-9900-4F26-AB3A-90A401DC8C14}") ||
          (NodeGuid == "{EF160FA0-8ECC-40CF-A323-206547B6E51F}"));
      }

      /// <summary>
      /// Works the opposite way from AddVisibleInMinimalDoc. It returns false only when NodeGuid
      /// exactly matches one of the listed GUIDs, and true for every other value, including null
      /// and the empty string. Whatever the method name suggests, a true result means the GUID is
      /// absent from this list. Comparison is ordinal and case-sensitive, so a lower-case or
      /// unbraced form of a listed GUID returns true.
      /// </summary>
      public override bool RemoveAsVisibleInLimitedDoc(string NodeGuid) 
      {
        // The && chain stops at the first equal GUID and yields false. A GUID written more than
        // once in the chain behaves exactly as if written once. Deleting one copy therefore
        // changes nothing, and only deleting every copy makes that GUID return true.
        return ((NodeGuid != "{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}") &&
          (NodeGuid != "{B7D49726-9E32-4E57-8D99-6C31BE291DD8}") &&
          (NodeGuid != "{B8248FBE-3DD4-40D9-8277-5BF87DD1BF54}") &&
          (NodeGuid != "{B2EE1A9A-EA1E-4A3C-BBBF-9D6156FFB686}") &&
          (NodeGuid != "{F1620EAA-41F0-4104-B7B2-E17E9BB7D579}") &&
          (NodeGuid != "{5E07BE01-426E-4C2C-8C72-B5F29E7FA7D2}") &&
          (NodeGuid != "{C3E71462-3E42-4D7C-9956-BA6CF2FDB5A3}") &&
          (NodeGuid != "{2DE28E44-330E-4DEC-AA03-2F7F83C2DFC2}") &&
          (NodeGuid != "{5A235D53-152F-4734-AE3B-BB2D75B1EB4B}") &&
          (NodeGuid != "{866C4A59-4100-4D28-9C48-AE2FC03CBE5F}") &&
          (NodeGuid != "{EBD8CE22-E8D0-43CB-B6EB-B378F28EDF78}") &&
          (NodeGuid != "{64A78D24-0532-4A49-B482-06493364EC94}") &&
          (NodeGuid != "{A2A51557-A2F4-4EE3-A8BE-C07131576598}") &&
          (NodeGuid != "{72A5C5C8-4D98-461C-8309-68E74E373FC5}") &&
          (NodeGuid != "{137232C8-A4FF-431A-81B1-7A25F56015E2}") &&
          (NodeGuid != "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}") &&
          (NodeGuid != "{B06352EC-82C4-46BB-B079-2904C5A9C494}") &&
          (NodeGuid != "{AC42C829-4379-4A02-A60D-6A3FDFDBD806}") &&
          (NodeGuid != "{90094DD6-9662-4001-9204-72CE19DDF97D}") &&
          (NodeGuid != "{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}") &&
          (NodeGuid != "{2584CBFB-0729-415C-895F-66D5A01D16AB}") &&
          (NodeGuid != "{5CD1BE06-040C-4383-8DAD-689450CB8ABB}") &&
          (NodeGuid != "{A8BEE98D-3BFF-4F21-853E-502086E591C3}") &&
          (NodeGuid != "{C89FD493-DCD3-4AD4-AA45-E3B49B42ED6A}") &&
          (NodeGuid != "{4D3D1AEB-FFE6-4B0B-BDDE-0783E4ED8504}") &&
          (NodeGuid != "{27E11E41-4685-43A2-9F18-421870EE882B}") &&
          (NodeGuid != "{2AEF1150-8E0B-43DE-BA53-7E99141242DD}") &&
          (NodeGuid != "{597CFCA2-3C8C-469B-BE24-29CC16952328}") &&
          (NodeGuid != "{87E96DB7-A8D1-4B19-8821-027AA4A481BC}") &&
          (NodeGuid != "{439CFDA2-BE9B-4734-BBC3-C550FAC88A70}") &&
          (NodeGuid != "{FCC36502-C53E-4803-9DBE-66D441892874}") &&
          (NodeGuid != "{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}") &&
          (NodeGuid != "{BDF32ABE-249C-4F91-9408-7025FE970B72}") &&
          (NodeGuid != "{7C872534-1153-4ADC-A239-CC8F04C8D1DD}") &&
          (NodeGuid != "{3C3C6CFC-6AB7-405C-9CB1-A4D4613FC103}") &&
          (NodeGuid != "{FF23174C-3F32-4281-A72A-E76EC705FF5A}") &&
          (NodeGuid != "{8F0ABDA4-E686-4E65-AA0D-DC06C61052D7}") &&
          (NodeGuid != "{3F3396B9-AB68-44CA-B9F2-62BE6FD7B1F0}") &&
          (NodeGuid != "{B026C677-30F3-4C20-BF12-20F65BB69932}") &&
          (NodeGuid != "{1AFF1A04-82C9-40A7-835D-5DB8E7E65569}") &&
          (NodeGuid != "{B026C677-30F3-4C20-BF12-20F65BB69932}") &&
          (NodeGuid != "{BDF32ABE-249C-4F91-9408-7025FE970B72}") &&
          (NodeGuid != "{FCC36502-C53E-4803-9DBE-66D441892874}") &&
          (NodeGuid != "{B06352EC-82C4-46BB-B079-2904C5A9C494}") &&
          (NodeGuid != "{8B4F301B-8736-4BB4-A505-897B71739BE5}")
          );
      }
      /// <summary>
      /// Creates a new TDanCountrySpecific for the given storage unit, passing the argument
      /// straight to the constructor with no check here. Because the method is virtual, a
      /// descriptor subclass can override it to create a different type.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) { return new TDanCountrySpecific(AppStorageUnit); }
    }
  #endregion
  }
}
