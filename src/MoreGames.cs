/*
 * On a 2D click, joins accountName's space-separated words with "+" once, caches the result, and
 * opens a market search for that publisher.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour {
	private string[] _splitString;
	private string _newString;
	private bool _splitted;

	public string accountName;

	void Update(){
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			MoreGame ();
		}

	}

	public void MoreGame () {
		// Later calls reuse _newString, so changing accountName afterwards has no effect; "Big Fun
		// Co" becomes "Big+Fun+Co".
		if (!_splitted) {
			_splitString = accountName.Split ((" ").ToCharArray ());
			
			for (int i = 0; i < _splitString.Length; i++) {
				_newString = _newString + _splitString [i];
				if (i < _splitString.Length - 1) {
					_newString = _newString + "+";
				}
				print (_newString);
			}
			_splitted = true;
		}
		Application.OpenURL ("market://search?q=pub:" + _newString);
		print (_newString);
	}
}
