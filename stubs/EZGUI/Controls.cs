// Stand-in for the EZ GUI controls the scripts use (SpriteText, PackedSprite, UIButton, UIBtnChangePanel,
// UIStateToggleBtn): texts, sprites with named animations, buttons shown or hidden and the state toggle.
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
	bool m_bHidden;

	public void Hide(bool tf) { m_bHidden = tf; }
	public bool IsHidden() { return m_bHidden; }
}

public class SpriteText : SpriteRoot
{
	public string Text { get; set; }
}

public class PackedSprite : SpriteRoot
{
	// Set by the level: the names of the sprite's animations
	public string[] Animations = new string[0];

	public int CurAnimIndex { get; private set; } = -1;
	public float width { get; private set; } = 1;
	public float height { get; private set; } = 1;

	public void PlayAnim(int index) { CurAnimIndex = index; }
	public void PlayAnim(string name) { CurAnimIndex = System.Array.IndexOf(Animations, name); }
	public void DoAnim(int index) { CurAnimIndex = index; }
	public bool IsAnimating() { return CurAnimIndex >= 0; }

	public string CurAnimName { get { return CurAnimIndex >= 0 && CurAnimIndex < Animations.Length ? Animations[CurAnimIndex] : CurAnimIndex.ToString(); } }

	public void SetSize(float width, float height)
	{
		this.width = width;
		this.height = height;
	}
}

public class UIButton : SpriteRoot { }

public class UIBtnChangePanel : UIButton { }

public class UIStateToggleBtn : SpriteRoot
{
	// Set by the level: the states and the method a tap invokes, as EZ GUI's inspector does
	public int States = 2;
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke;

	public int StateNum { get; private set; }

	public void SetToggleState(int s) { StateNum = s; }

	// Host side: a tap moves the toggle to its next state, then calls its method
	public void Tap()
	{
		StateNum = (StateNum + 1) % States;
		if (scriptWithMethodToInvoke != null)
			Engine.Call(scriptWithMethodToInvoke, methodToInvoke, null);
	}
}
