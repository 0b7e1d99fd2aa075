/*
 * Exposes a snippet control's text box and button under other property names.
 */
using System.Windows;
using System.Windows.Controls;

class TextSnippetsControl
{
	public TextBox text_box;
	public FrameworkElement snippets_button;

	public FrameworkElement button => snippets_button;
	public TextBox edit => text_box;
}
