/*
 * Shows the saved "AllScore" at start and offers UI handlers that open a URL or load a scene by
 * name.
 */
using UnityEngine;
using UnityEngine.UI;
public class ToolmenueItemnnn : MonoBehaviour {
	public Text Scorennnn ;
	// Use this for initialization
	void Start () 
	{

		Scorennnn.text =SecPlayerPrefs.SecurePlayerPrefs.GetInt ("AllScore").ToString();
	}
	public void Nabard (string url) 
	{
		Application.OpenURL (url);
	}
	public void Shop(string ln)
	{
		Application.LoadLevel (ln);
	}
	public void Like (string path)
	{
		Application.OpenURL (path);
	}
	public void Back (string levelName)
	{
		Application.LoadLevel (levelName);
	}
	public void StartGame ()
	{
		// The scene name is built from the saved "LevelID"; for example, 2 loads "Level2".
		Application.LoadLevel ("Level" + SecPlayerPrefs.SecurePlayerPrefs.GetInt("LevelID").ToString());
	}
	
}
