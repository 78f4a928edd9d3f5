using System;
using System.IO;
using System.Text;
using Borland.Vcl;
using CYVEVIAZipFileUnit;
using DelfPackageDataUnit;
using MelneDex;
using QueryOverviewFrameUnit;
using Xunit;

// 004: the Delf form package <prefix>DelfData.dat, written through the package's own Save methods and opened by LoadData.
public class DelfFormsTests
{
	class PackageWriter : TDelfPackageData
	{
		public void Write(string FileName)
		{
			FZipArchive = TZipFileFactory.GetZipFile(FileName);
			FDelfForms.Add(new TDelfFormData(null) { FormId = "INK2", FormDescription = "Income tax return", NumberOfPages = 2 });
			FDelfPages.Add(new TDelfPageData(null) { ModuleId = TModuleTyp.B, PageNo = '2', PageId = "INK2-1", Caption = "Page 2" });
			FDelfPages.Add(new TDelfPageData(null) { ModuleId = TModuleTyp.B, PageNo = '1', PageId = "INK2-0", Caption = "Page 1", Modal = true });
			FDelfEndless.Add(new TDelfEndlessData(null) { ModuleId = TModuleTyp.B, PageNo = '1', BlockNo = 1, Fields = new ushort[] { 7010, 7011 } });
			SaveDelfPages(); SaveDelfForms(); SaveDelfTargets(); SaveDelfEndless();
			FZipArchive.Zip(new MemoryStream(Encoding.ASCII.GetBytes("TPF0")), MakeDfmFileName("ink2-0"));
			string Dqq = Path.Combine(Path.GetDirectoryName(FileName), "ink2.dqq");
			File.WriteAllText(Dqq, "P:1:Income\r\nF:7011:Salary\r\nF:7012:\r\nP:2:Deductions\r\nF:7020:Travel\r\n");
			var Files = new TStringList(); Files.Add(Dqq); SaveDQQ(Files);
			Dispose();
		}
	}

	[Fact]
	public void PackageSavedByItsOwnMethodsOpensWithFormsPagesAndDfms()
	{
		string Dir = Path.Combine(Path.GetTempPath(), "delf" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
		Directory.CreateDirectory(Dir);
		new PackageWriter().Write(Dir + "TDelfData.dat");
		var P = TDelfPackageData.GetInstance();
		P.LoadData(Dir, "T");
		try
		{
			Assert.Equal(2, P.GetFormData("ink2").NumberOfPages);
			Assert.Null(P.GetFormData("INK3"));
			Assert.Equal("Page 1", P.GetDefaultPageTitle("ink2-0"));
			Assert.True(P.GetPageData("INK2-0").Modal);
			Assert.Equal("INK2-1", P.GetPageData(TModuleTyp.B, '2').PageId);
			Assert.Equal(1, P.GetEndlessData(TModuleTyp.B, '1', 7011).BlockNo);
			Assert.Null(P.GetEndlessData(TModuleTyp.B, '1', 7012));
			var S = P.GetDFMStream("INK2-0");
			Assert.Equal(4, S.Size);
		}
		finally { P.ClearData(); Directory.Delete(Dir, true); }
	}

	[Fact]
	public void QueryOverviewListsThePagesAndFieldsOfTheFormsDqqAndGoesToOne()
	{
		string Dir = Path.Combine(Path.GetTempPath(), "delf" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
		Directory.CreateDirectory(Dir);
		new PackageWriter().Write(Dir + "TDelfData.dat");
		TDelfPackageData.GetInstance().LoadData(Dir, "T");
		try
		{
			var F = new TQueryOverviewFrame(null);
			int Page = 0, Field = 0; string Printed = null;
			F.OnGotoPage += (p, f) => { Page = p; Field = f; };
			F.OnPrint += (l, d) => Printed = d + ":" + l.Text.Replace("\r\n", "|").Replace("\n", "|");
			F.Init("INK2");
			Assert.Equal(4, F.TreeView.Items.Count); // the field without a description adds no node
			F.TreeView.Items[3].Selected = true;
			F.GotoMenuClick(null);
			Assert.Equal(2, Page); Assert.Equal(7020, Field);
			F.PrintMenuClick(null);
			Assert.Equal("INK2:Income|    Salary|Deductions|    Travel|", Printed);
		}
		finally { TDelfPackageData.GetInstance().ClearData(); Directory.Delete(Dir, true); }
	}
}
