/*
 * Appends a grid view column with the given header text whose cells display the named bound
 * property.
 */
using System.Windows.Controls;
using System.Windows.Data;

partial class Module1
{
	internal static void AddColumn(GridViewColumnCollection columns, string name, string binding_name)
	{
		GridViewColumn column = new GridViewColumn();
		column.Header = name;
		column.DisplayMemberBinding = new Binding(binding_name);
		columns.Add(column);
	}
}
