using RalveRio;
using Xunit;

// 021: the Delf field notes, kept in a page attribute as an encoded list of (field no,"title","expr","comment") tuples.
public class RalveRioTests
{
	[Fact]
	public void NoteTupleIsParsedAndWrittenBack()
	{
		const string Tuple = "(12,\"Rent\",\"Jan,100,Feb,50\",\"paid\")";
		var N = new TDelfFieldNote(Tuple);
		Assert.Equal(12u, N.FieldNo);
		Assert.Equal("Rent", N.Title);
		Assert.Equal("paid", N.Comment);
		Assert.Equal(2, N.ItemsCount);
		Assert.Equal(50, N[1].Value);
		Assert.Equal(Tuple, N.ToString());
	}

	[Fact]
	public void EncodedListFillsTheListAndFindsNotesByField()
	{
		var L = new TDelfFieldNoteList();
		L.FillCnvList("[(1,\"A\",\"\",\"x\"),(7,\"B\",\"\",\"y\")]");
		Assert.Equal(2, L.Count);
		Assert.Equal("B", L.FindFieldNote(7).Title);
		Assert.Null(L.FindFieldNote(3));
	}
}
