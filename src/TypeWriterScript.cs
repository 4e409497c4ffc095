using UnityEngine;

/// <summary>
/// Types a text into the UILabel on this object, letter by letter, with the typewriter sound.
/// </summary>
public class TypeWriterScript : MonoBehaviour {

	public float lettersPerSecond = 30f;
	private UILabel label;
	private string instruction = "";
	private float typed;

	public void displayInstruction (string text) {
		label = GetComponent<UILabel> ();
		instruction = text;
		typed = 0;
		label.text = "";
		// Long briefings get the long typewriter sound.
		SingeltonBase<GameManager>.Instance.ChangeState (text.Length > 60 ? GameManager.SoundState.TYPEWRITERLONG : GameManager.SoundState.TYPEWRITERSHORT);
	}

	void Update () {
		if (label == null || typed >= instruction.Length) {
			return;
		}
		typed += lettersPerSecond * Time.deltaTime;
		label.text = instruction.Substring (0, Mathf.Min ((int)typed, instruction.Length));
	}
}
