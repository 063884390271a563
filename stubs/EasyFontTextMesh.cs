// Stands in for EasyFontTextMesh, the text renderer plugin: a plain component that holds its Text; nothing is drawn here.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour
{
	public string Text = string.Empty;
}
