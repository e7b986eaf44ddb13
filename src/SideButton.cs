using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SideButton : MonoBehaviour {
	//-----Script for UI Objects moving aside, makes OOP to be arranged by the script collaterally-----//

	//This instantiate script as static reference//
	public static SideButton This;

	//Strings//
	[SerializeField]
	private string levelWillLoad;

	//Game Objects//
	[SerializeField]
	private GameObject object1;

	[SerializeField]
	private GameObject object2;

	[SerializeField]
	private GameObject object3;

	[SerializeField]
	private GameObject object4;

	[SerializeField]
	private GameObject object5;

	[SerializeField]
	private GameObject object6;

	[SerializeField]
	private GameObject object7;

	//Floats//
	[SerializeField]
	private float timer = 1f;


	void Awake () 
	{
		// The last SideButton to wake replaces any earlier one in This.
		This = this;
	}

	public void NextLevel()
	{
		object1.GetComponent<TweenAlpha>().PlayForward();
		object2.GetComponent<TweenAlpha>().PlayForward();
		object3.GetComponent<TweenAlpha>().PlayForward();
		object4.GetComponent<TweenAlpha>().PlayForward();
		object5.GetComponent<TweenAlpha>().PlayForward();
		// object7 is optional. When it is set, whichever of object6 and object7 is active fades
		// out, with object6 checked first.
		if(object7 == null)
		{
			object6.GetComponent<TweenAlpha>().PlayForward();
		}
		else if(object6.activeSelf == true)
		{
			object6.GetComponent<TweenAlpha>().PlayForward();
		}
		else
		{
			object7.GetComponent<TweenAlpha>().PlayForward();
		}
		// The scene loads after timer seconds whether or not the fades have finished.
		StartCoroutine ("Changelevel", timer);
	}

	//Changing scenes with timer setup//
	IEnumerator Changelevel()
	{
		yield return new WaitForSeconds (timer);
		SceneManager.LoadScene (levelWillLoad);
	}
}
