// MvModelUnit (015): TBoolMd with aDefined at its default (true), as 001's models create it.
namespace MvModelUnit { partial class TBoolMd { public TBoolMd(string Id, bool DefaultValue) : this(Id, DefaultValue, true) { } } }
