// SimpleObjects: a value wrapped as an object, for the object lists and Objects[] of string lists.
namespace SimpleObjects
{
	public class TIntegerObject { public int Value; public TIntegerObject(int AValue) { Value = AValue; } }
	public class TStringObject { public string Value; public TStringObject(string AValue) { Value = AValue; } }
	public class TBooleanObject { public bool Value; public TBooleanObject(bool AValue) { Value = AValue; } }
	public class TDoubleObject { public double Value; public TDoubleObject(double AValue) { Value = AValue; } }
}

namespace SimpleObjects.Units
{
	public sealed class SimpleObjects { }
}
