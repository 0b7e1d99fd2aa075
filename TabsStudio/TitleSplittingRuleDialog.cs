/*
 * Holds a dialog window and returns it on request.
 */
using System.Windows;

class TitleSplittingRuleDialog
{
	public Window window;

	public Window GetWindow() => window;
}
