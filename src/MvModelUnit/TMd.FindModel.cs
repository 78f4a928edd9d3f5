// MvModelUnit (015): FindModel with the Recurce default (false) that Delphi callers leave out.
namespace MvModelUnit { partial class TMd { public TMd FindModel(string Id) => FindModel(Id, false); } }
