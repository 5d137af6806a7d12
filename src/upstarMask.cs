/*
 * Animates the shader float _LengthRate on mat in FixedUpdate. 开始进入动画 sets it to 200, then it
 * shrinks by 4.75 per tick to 7, which takes 41 ticks. 开始退出动画 caps it at 7, then it grows by 5 per
 * tick to 200, which takes 39 ticks from 7. Each animation snaps to its end value and clears its
 * flag.
 */
using UnityEngine;

public class upstarMask : MonoBehaviour {

	float 最大值=7;
	public Material mat;
	public bool 进入动画;
	public bool 退出动画;
	float 间隔大小;
	public GameMain gm;
	float 初始值; //遮罩大小

	public int 大小;

	// Use this for initialization
	void Start () {
		间隔大小 = 5;
		// Overrides the field initializer of 7, so 最大值 is 200 only after Start has run.
		最大值 = 200;
		初始值 = 7;
	}

	public void 开始进入动画(GameMain _gm) {
		进入动画 = true;
		mat.SetFloat ("_LengthRate", 最大值);
	}

	public void 开始退出动画() {
		退出动画 = true;
		if (mat.GetFloat ("_LengthRate") > 初始值) {
			mat.SetFloat ("_LengthRate", 初始值);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate() {
		if (进入动画) {
			float 下一值 = mat.GetFloat ("_LengthRate") - (间隔大小-0.25f);
			if (下一值 > 初始值) {
				mat.SetFloat ("_LengthRate", 下一值);
			} else {
				进入动画 = false;
				mat.SetFloat ("_LengthRate", 初始值);
			}
		}
		if (退出动画) {
			float 下一值 = mat.GetFloat ("_LengthRate") + 间隔大小;
			if (下一值 < 最大值) {
				mat.SetFloat ("_LengthRate", 下一值);
			} else {
				退出动画 = false;
				mat.SetFloat ("_LengthRate", 最大值);
			}
		}

	}

}
