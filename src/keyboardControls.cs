/*
 * Turns touch buttons, a joystick, device tilt and keys into the shared controlHub found on
 * "gameScenario", whose Vertical, Horizontal and restart flags the bike reads. Update also pitches
 * the bike by adding torque to its Rigidbody, advances the race clock, and runs a stamina meter
 * that drains while throttle is positive and cuts throttle when empty. Start must run first: it
 * picks the control mode, sets the stamina maximum and finds the controlHub.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;

public class keyboardControls : MonoBehaviour {

	public float horiSpeed = 5.0f;
	GameObject ctrlHub; //Object with control script
	public controlHub outsideControls; //Controls script.

	public Transform bike ;
	/// <summary>
	/// Set from Stamia in Start, so it is 8 unless assigned elsewhere; it is the divisor for the
	/// percentage text and the bar scale.
	/// </summary>
	public float eski;
	bool sol = false;
	bool sag = false;
	bool geri = false;
	bool yukari = false;
	bool asagi = false;
	public GameObject SagBut;
	public GameObject SolBut;
	public GameObject YukariBut;
	public GameObject AsagiBut;
	public GameObject yukariBut;
	public GameObject asagiBut;
	public GameObject JoyStick;
	bool joy = false;
	public bool Baslaaa = true;

	public Text İcecekSayisi;
	public float Stamia;
	public Transform StamiaBar;
	public bool Accelo;
	public Text te;
	public float Timer;
	public Text zaman;
	string dk;
	string saniye ;
	string salise ;

	public Transform kalk;
	public Transform Canvas;


	/// <summary>
	/// Button handlers write -0.3 as a gentle reverse or brake input; GeriKalk releases it back to
	/// 0.
	/// </summary>
	public void Geri()
	{
		outsideControls.Vertical = -0.3f;
	}
	public void GeriKalk()
	{
		outsideControls.Vertical = 0;
	}




	/// <summary>
	/// "kontrol" 1 means tilt, 2 means joystick, and 0 or any other value leaves both flags false,
	/// so Update steers from the on-screen buttons.
	/// </summary>
	void Start(){
		Stamia = 8;
		if (PlayerPrefs.GetInt ("kontrol") == 1)
		{
			joy = false;
			Accelo = true;
			SagBut.SetActive(false);
			SolBut.SetActive(false);
			JoyStick.SetActive(false);

		}
		if (PlayerPrefs.GetInt ("kontrol") == 0) {
			joy = false;
			Accelo = false;
			JoyStick.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("kontrol") == 2) {
			joy = true;
			Accelo = false;
			SagBut.SetActive(false);
			SolBut.SetActive(false);
			YukariBut.SetActive(false);
			AsagiBut.SetActive(false);
			JoyStick.SetActive(true);
		}
		eski = Stamia;
		ctrlHub = GameObject.Find("gameScenario"); //Getting controls script
		outsideControls = ctrlHub.GetComponent<controlHub>(); 
		İcecekSayisi.text = "x"+PlayerPrefs.GetInt ("icecek").ToString ();
	}
	/// <summary>
	/// Restores stamina to the maximum only if the stored "icecek" count is above zero, using one
	/// up; the label is refreshed either way.
	/// </summary>
	public void icecek()
	{
		if (PlayerPrefs.GetInt ("icecek") > 0) {
			Stamia = eski;	
			PlayerPrefs.SetInt ("icecek", PlayerPrefs.GetInt ("icecek") - 1);
			this.GetComponent<AudioSource> ().Play ();
		}
		İcecekSayisi.text = "x" + PlayerPrefs.GetInt ("icecek").ToString ();
	}
	void LateUpdate()
	{
		// Shows stamina as a whole percentage, for example 4 of 8 gives 50.
		te.text = ((int)((Stamia / eski) * 100 )).ToString();
	}

	void Update () 
	{
		// Dead zone of 0.2 on the vertical axis; torque scales with the axis, so a full push gives
		// 750 around kalk.right.
		if (CrossPlatformInputManager.GetAxis ("Vertical") > 0.2f || CrossPlatformInputManager.GetAxis ("Vertical") < -0.2f) {
			bike.GetComponent<Rigidbody> ().AddTorque (kalk.right * 750f * CrossPlatformInputManager.GetAxis ("Vertical"));
		}
		if (yukari)
			bike.GetComponent<Rigidbody> ().AddTorque (kalk.right * 750f);
		else if (asagi)
			bike.GetComponent<Rigidbody> ().AddTorque (-kalk.right * 750f);
		// The clock only advances once gerisay reports the start and Baslaaa is still true.
		if (Canvas.GetComponent<gerisay> ().Basladi && Baslaaa) {
			Timer += Time.deltaTime;
		}

			dk = ((int)(Timer / 60)).ToString ();
			if (dk.Length == 1) {
				dk = "0" + dk;
			}

			saniye = ((int)(Timer % 60)).ToString ();
			if (saniye.Length == 1) {
				saniye = "0" + saniye;
			}

			// Hundredths of a second; Timer 75.25 shows as "01:15:25".
			salise = ((int)((Timer * 100) % 100)).ToString ();
			if (salise.Length == 1) {
				salise = "0" + salise;
			}

			zaman.text = dk + ":" + saniye + ":" + salise;
		if (!Accelo && !joy) {
			if (sol) {
				// Steering eases at 2 units per second, so going from 0 to full left takes half a
				// second.
				outsideControls.Horizontal = Mathf.MoveTowards (outsideControls.Horizontal, -1f, Time.deltaTime * 2);
			} else if (sag) {
				outsideControls.Horizontal = Mathf.MoveTowards (outsideControls.Horizontal, 1f, Time.deltaTime * 2);
			} else {
				outsideControls.Horizontal = Mathf.MoveTowards (outsideControls.Horizontal, 0, Time.deltaTime * 2);
			}
		} 
		else if(joy){
			outsideControls.Horizontal = CrossPlatformInputManager.GetAxis("Horizontal");
		}
		else {
			outsideControls.Horizontal = Mathf.Clamp (Input.acceleration.x * 1, -1, 1);
		}

		// Stamina drains 1 per second under throttle and refills at a quarter of that, so
		// refilling from 0 to 8 takes 32 seconds.
		if (Stamia > 0) {
			if (outsideControls.Vertical > 0) {
				Stamia-= Time.deltaTime;
			} else {
				if (Stamia < eski) {
					Stamia += Time.deltaTime / 4;
				}
			}
		} else {
			// When empty, the first child's sound restarts only if it has stopped, and throttle is
			// forced to 0, so the refill check that follows only tests the maximum.
			if (transform.GetChild (0).GetComponent<AudioSource> ().isPlaying == false) {
				transform.GetChild (0).GetComponent<AudioSource> ().Play ();
			}
			outsideControls.Vertical = 0;
			if (outsideControls.Vertical == 0 && Stamia< eski) {
						Stamia += Time.deltaTime / 4;
					}
		}
		Stamia = Mathf.Clamp (Stamia, 0, eski);
		StamiaBar.transform.localScale = new Vector3 (Stamia / eski , 1, 1);
		// Runs after the stamina check, so holding this key leaves Vertical at 1 at the end of the
		// frame.
		if (Input.GetKey (KeyCode.Alpha2)) {
			outsideControls.Vertical = 1;}
		if (CrossPlatformInputManager.GetButtonDown("Reset") == true)
		{
			SceneManager.LoadScene(0);
		}
		// Cleared on every frame the key is up, so the flag stays set only while L is held.
		if(Input.GetKey(KeyCode.L))
		{
			outsideControls.restartBike = true;
		}else{
			outsideControls.restartBike = false;
		}
		if(Input.GetKey(KeyCode.LeftShift))
		{
			outsideControls.fullRestartBike  = true;
		}else{
			outsideControls.fullRestartBike  = false;
		}
	}

	public GameObject a;
	public GameObject b;
	public GameObject c;
	public Transform ilkHal;
	public GameObject PausePanel;
	/// <summary>
	/// Swaps which of a and b is active and puts c back at ilkHal each time.
	/// </summary>
	public void Change()
	{
		if(a.activeInHierarchy == true) 
		{
			b.SetActive(true);
			a.SetActive(false);
			c.transform.position = ilkHal.position;
		}
		else
		{
			a.SetActive(true);
			b.SetActive(false);
			c.transform.position = ilkHal.position;

		}
	}
	public void ileri()
	{
		outsideControls.Vertical = 1f;
	}
	public void ileriKalk()
	{
		outsideControls.Vertical = 0;
	}

	public void Sol()
	{
		sol = true;
	}
	public void SolKalk()
	{
		sol = false;
	}
	public void Sag()
	{
		sag = true; 
	}
	public void SagKalk()
	{
		sag = false;
	}
	public void Yukari()
	{
		yukari = true;
	}
	public void yukariKalk()
	{
		yukari = false;
	}
	public void Asagi()
	{
		asagi = true;
	}
	public void AsagiKalk()
	{
		asagi = false;
	}
	public void MainMenu()
	{
		SceneManager.LoadScene(0);
	}
	public void Pausee()
	{
		PausePanel.SetActive (true);
		// Time is frozen while paused unless the loaded level index is 22.
		if (Application.loadedLevel != 22) {
			Time.timeScale = 0;
		}
	}
}
