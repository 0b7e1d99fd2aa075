/*
 * Pairs a list view of title splitting rules with their store, passing moves to the rules and
 * selection changes to a listener.
 */
using System;
using System.Windows.Controls;

class TitleSplittingRulesList
{
	public TitleSplittingRulesListener listener;
	public TitleSplittingRules rules;
	public ListView view;

	public void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		try
		{
			listener.SelectionChanged();
		}
		catch (Exception ex)
		{
			// Errors go to the shared handler instead of leaving the event.
			Module1.handle_unhandled_exception(ex);
		}
	}

	public ListView GetView() => view;

	public void MoveRule(uint source_index, uint target_index)
	{
		rules.Move(source_index, target_index);
	}
}
