using UnityEngine;

public class BoxCounter : MonoBehaviour {


	public int boxCounter;


	private LevelComplete levelcomplete;

	// Use this for initialization
	void Start () {
	levelcomplete = GameObject.Find("GoalArea").GetComponent<LevelComplete>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Every entry of a "box"-tagged collider counts, so a box re-entering counts twice.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){

		if(other.tag=="box"){
			boxCounter++;
			levelcomplete.boxCount = boxCounter;


		}
	}
}
