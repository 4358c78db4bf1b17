using UnityEngine;

public class BoxCollision : MonoBehaviour {


	public bool boxCollision;

	private bool OneTime;

	public ParticleEmitter rajahdys_efekti;
	public GameObject rajahdys_aani;
	private RajahdysAani rajahdysaani;

	private ExplosionForce2D rajahdys;

	


	// Use this for initialization
	void Start () {
	
		// rajahdysaani is looked up only when this object also carries an ExplosionForce2D.
		rajahdys= base.gameObject.GetComponent<ExplosionForce2D>();

		if(rajahdys !=null){
		rajahdysaani = rajahdys_aani.GetComponent<RajahdysAani>();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only the first collision after boxCollision is set has any effect, because OneTime blocks
	/// repeats. Both branches write drivingMode 0, which CarMovement polls to stop driving.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll) {

		if(boxCollision==true && OneTime == false && rajahdys_aani!=null){

			Debug.Log ("NYT JYSÄHTI!");

			OneTime= true;

			ParticleEmitter efekti = (ParticleEmitter)Instantiate (rajahdys_efekti,base.gameObject.transform.position, rajahdys.transform.rotation);

			efekti.emit = true;
			rajahdys.exploted = true;
			rajahdysaani.rajahdys=true;

			PlayerPrefs.SetInt("drivingMode",0);
				}


		//Boxin rajahdys ilman meteoriittia//
		else if(boxCollision==true && OneTime == false && rajahdys_aani==null){
			OneTime= true;
			PlayerPrefs.SetInt("drivingMode",0);
		}

	}




}
