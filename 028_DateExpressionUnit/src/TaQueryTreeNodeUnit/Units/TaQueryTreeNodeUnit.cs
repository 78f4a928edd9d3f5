/*
 * Holds QUERYTREENODE_ELEMENT, the element name for a query tree node, as a constant on an
 * otherwise empty class.
 */
using System;

using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using Borland.Delphi.Units;
using ReportTypesUnit.Units;
using TransactionAnalysisTypes.Units;
using TaQueryUnit.Units;
using TaStatementUnit.Units;
using XmlUnit.Units;

namespace TaQueryTreeNodeUnit.Units
{
	public sealed class TaQueryTreeNodeUnit
	{
		public const String QUERYTREENODE_ELEMENT = "QueryNode";
	}
}
