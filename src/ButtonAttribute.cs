using System;

/// <summary>
/// インスペクタにボタンを出す印。The editor calls the named method; at run time it does nothing.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class ButtonAttribute : Attribute {
	public ButtonAttribute(string method, string label) {
	}
}
