/*
 * Reads, replaces or appends text in either a text box or a style editor, using the text box
 * whenever one is set and otherwise the style editor.
 */
using System.Windows;
using System.Windows.Controls;
using TabsStudioExt;

class TextSnippetsButton
{
	public TextBox edit;
	public IStyleEditor style_editor;
	public Button button;

	public FrameworkElement btn => button;
	public string GetText() => edit ?.Text ?? style_editor.Text;
	public void SetText(string text)
	{
		if (edit != null)
			edit.Text = text;
		else
			style_editor.Text = text;
	}
	public void AppendText(string text)
	{
		if (edit != null)
			edit.AppendText(text);
		else
			style_editor.Text += text;
	}
}
