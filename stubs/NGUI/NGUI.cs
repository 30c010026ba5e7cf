// Stand-in for the NGUI widgets that src/ uses: UILabel, UISprite and UIGrid. There is no atlas and
// nothing is drawn: they keep what the scripts set.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public float alpha = 1;
	public Color color = new Color (1, 1, 1, 1);
	public float fillAmount = 1;

	/// <summary>No atlas here, so the size is left as it is.</summary>
	public void MakePixelPerfect ()
	{
	}
}

/// <summary>No layout here.</summary>
public class UIGrid : MonoBehaviour
{
}
