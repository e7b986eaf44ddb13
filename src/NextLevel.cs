/*
 * Loads the scene named nextLevel, or plays nameOfMovie full screen on handheld devices with a
 * black background, full controls and fill scaling.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevel : MonoBehaviour {

	//-----Switch scenes level function by Strings-----//

	//Strings//
	[SerializeField]
	private string nextLevel;

	[SerializeField]
	private string nameOfMovie;

	public void AndroidPlayMovie()
	{
		Handheld.PlayFullScreenMovie (nameOfMovie, Color.black, FullScreenMovieControlMode.Full, FullScreenMovieScalingMode.Fill);
	}


	public void NextLevelPressed()
	{
		SceneManager.LoadScene(nextLevel);
	}
}
