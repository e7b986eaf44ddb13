/*
 * Plays an outro for five objects and then loads the scene named nextLevel. NextScene disables
 * their colliders and starts a chain of coroutines. Each one plays one object's TweenPosition
 * forward, waits myTimerInterval, then starts the next. The last hands off to Changelevel, which
 * waits myTimerbeforeload before loading.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HomePageSC : MonoBehaviour {

	//-----Script for Intro change to Main Structure Process-----//

	//Float Settings//
	[SerializeField]
	private float myTimerbeforeload;

	[SerializeField]
	private float myTimerInterval;

	//Strings//
	[SerializeField]
	private string nextLevel;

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

	//method cannot be plain voided//
	public void NextScene()
	{
		//Controls and makes sure all objects are disabled//
		object1.GetComponent<Collider>().enabled = false;
		object2.GetComponent<Collider>().enabled = false;
		object3.GetComponent<Collider>().enabled = false;
		object4.GetComponent<Collider>().enabled = false;
		object5.GetComponent<Collider>().enabled = false;
		//Concequence method to all object start
		StartCoroutine("Object1Move",myTimerInterval);
	}

	/// <summary>
	/// Each step reads myTimerInterval itself. With an interval of 0.5 and a load delay of 1, the
	/// tweens start at 0, 0.5, 1, 1.5 and 2 seconds, and the scene loads at 3.5.
	/// </summary>
	IEnumerator Object1Move()
	{
		object1.GetComponent<TweenPosition>().PlayForward();
		yield return new WaitForSeconds (myTimerInterval);
		StartCoroutine ("Object2Move", myTimerInterval);
	}


	IEnumerator Object2Move()
	{
		object2.GetComponent<TweenPosition>().PlayForward();
		yield return new WaitForSeconds (myTimerInterval);
		StartCoroutine("Object3Move",myTimerInterval);
	}

	IEnumerator Object3Move()
	{
		object3.GetComponent<TweenPosition>().PlayForward();
		yield return new WaitForSeconds (myTimerInterval);
		StartCoroutine("Object4Move",myTimerInterval);
	}

	IEnumerator Object4Move()
	{
		object4.GetComponent<TweenPosition>().PlayForward();
		yield return new WaitForSeconds (myTimerInterval);
		StartCoroutine("Object5Move",myTimerInterval);
	}

	IEnumerator Object5Move()
	{
		object5.GetComponent<TweenPosition>().PlayForward();
		yield return new WaitForSeconds (myTimerInterval);
		//Concequence method to all object end
		StartCoroutine("Changelevel", myTimerbeforeload);
	}


	//Method end//
	IEnumerator Changelevel()
	{
		yield return new WaitForSeconds (myTimerbeforeload);
		// Loading by name needs nextLevel to match a scene in the build settings.
		SceneManager.LoadScene(nextLevel);
	}
}
