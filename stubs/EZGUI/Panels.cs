// Stand-in for EZ GUI's panels and scroll list (UIPanel, UIPanelManager, UIScrollList, POINTER_INFO):
// the manager makes the panel of a name current; the list scrolls and tells its input delegate.
using UnityEngine;

public class UIPanel : MonoBehaviour { }

public class UIPanelManager : MonoBehaviour
{
	public enum MENU_DIRECTION { Forwards, Backwards, Auto }

	public UIPanel CurrentPanel { get; private set; }

	public void BringIn(string panelName, MENU_DIRECTION dir) { BringInImmediate(panelName, dir); }

	public void BringInImmediate(string panelName, MENU_DIRECTION dir)
	{
		foreach (GameObject go in Engine.Objects)
			if (go.name == panelName && go.GetComponent<UIPanel>() != null)
			{
				CurrentPanel = go.GetComponent<UIPanel>();
				return;
			}
		Engine.Print("[UIPanelManager] no panel " + panelName);
	}

	public void DismissImmediate() { CurrentPanel = null; }
}

public struct POINTER_INFO
{
	public enum INPUT_EVENT { NO_CHANGE, PRESS, RELEASE, TAP, MOVE, MOVE_OFF, RELEASE_OFF, DRAG }

	public INPUT_EVENT evt;
}

public delegate void EZInputDelegate(ref POINTER_INFO ptr);

public class UIScrollList : MonoBehaviour
{
	EZInputDelegate m_inputDelegate;
	float m_fPosition;

	public float ScrollPosition { get { return m_fPosition; } set { m_fPosition = Mathf.Clamp01(value); } }

	public void ScrollListTo(float pos) { ScrollPosition = pos; }

	public void SetInputDelegate(EZInputDelegate del) { m_inputDelegate = del; }

	// Host side: a drag by a share of the list's length, then the release
	public void Drag(float amount)
	{
		POINTER_INFO ptr = new POINTER_INFO { evt = POINTER_INFO.INPUT_EVENT.DRAG };
		ScrollPosition += amount;
		if (m_inputDelegate != null) m_inputDelegate(ref ptr);
		ptr.evt = POINTER_INFO.INPUT_EVENT.RELEASE;
		if (m_inputDelegate != null) m_inputDelegate(ref ptr);
	}
}
