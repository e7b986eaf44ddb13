using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoaderTimer : MonoBehaviour {

	//Script serving for time controls before Switch Level on Inspector//

	//Floats//
	[SerializeField]
	private float timer;

	//Strings//
	[SerializeField]
	private string levelToLoad;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (Timer());
	}

	/// <summary>
	/// Loads levelToLoad timer seconds after this object starts, with no input needed.
	/// </summary>
	IEnumerator Timer()
	{
		yield return new WaitForSeconds (timer);
		SceneManager.LoadScene (levelToLoad);
	}
}
