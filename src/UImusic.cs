using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handlers for UI events. Each plays one SoundManager effect at volume 1.
/// </summary>
public class UImusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void 休一声() {
		SoundManager.Instance.PlayEffect(SoundName.咻一声, 1f);
	}

	public void 打开抽奖() {
		SoundManager.Instance.PlayEffect(SoundName.逐渐上升2, 1f);
	}

	public void 确定抽奖() {
		SoundManager.Instance.PlayEffect(SoundName.逐渐上升1, 1f);
	}

	public void 抽奖中() {
		SoundManager.Instance.PlayEffect(SoundName.铃铃铛铛, 1f);
	}
}
