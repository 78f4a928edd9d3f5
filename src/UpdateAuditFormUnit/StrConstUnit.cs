// 001: the line-break constant of the product's StrConstUnit, which the update form names and no part declares.
public static class StrConstUnit
{
	public const string CrLf = "\r\n";
}
