/*
 * Drives the bike's sound effects every frame from its speed and from flag values read off other
 * objects, and handles the crash the first time the crash condition holds. Update turns the
 * Rigidbody's speed into a rounded km/h value, then starts, stops and scales the contact, wind and
 * chain sounds. On a crash it disables keyboardControls, hides the main camera, plays crash sounds
 * and latches crashed, which keeps those sounds silent from then on.
 */
using UnityEngine;

public class sesControl : MonoBehaviour {

    [Header("Fren Collider")]
    public WheelCollider ön;
    public WheelCollider arka;
    [Header("Diğer Nesneler")]
    public algilayici algi;
    public Transform gameSenario;
    public Rigidbody bike;
    public Transform test;
    public GameObject düsmeKamerasi;
    public Camera anaKamera;
    public Transform kalk;
    [Header("Bisiklet Sesleri")]
    public AudioSource temasSesi;
    public AudioSource frenSesi;
    public AudioSource rüzgarSesi;
    public AudioSource rüzgarSesi2;
    public AudioSource cimenSesi;
    public AudioSource zincirSesi;
    [Header("Çarpma Sesleri")]
    public AudioSource kazaAdamSes;
    public AudioSource YaraliAdam;
    public AudioSource[] carpmaSesi;
      
    private float bikeSpeed;   
    /// <summary>
    /// Set true once in Update. Nothing in this class clears it, and it blocks every later sound
    /// start.
    /// </summary>
    public bool crashed;

    private GameObject OlüRagDoll;
    
    bool onAir = true;

    void Start () {
        // The second wind sound starts silent, so the Lerp in Update fades it in rather than
        // jumping.
        rüzgarSesi2.volume = 0; 
	}
  
	void Update () {

        onAir = bike.GetComponent<TelviniaTest>().isFrontWheelInAir;

        // m/s times 3.6 gives km/h, and the ×10, round, ×0.1 steps keep one decimal: 5.27 m/s
        // gives 18.972, then 190, then 19.0.
        bikeSpeed = Mathf.Round(GetComponent<Rigidbody>().velocity.magnitude * 3.6f * 10)*0.1f;

        if (test.localScale.x == 0 && bikeSpeed > 10 && !temasSesi.isPlaying && crashed == false)
        {
            temasSesi.Play();
        }
        

        else if (test.localScale.x == 0 && bikeSpeed <= 10)
        {
            temasSesi.Stop();
        }
        

        if (test.localScale.x == 1)
        {
            temasSesi.Stop();
            
        }

        if (bikeSpeed >3)
        {
            // Volume follows speed linearly, so 40 km/h gives 0.5. Below 3 km/h the last value is
            // kept.
            temasSesi.volume = bikeSpeed / 80;
        }
        
        if ((test.localScale.x == 1 && bikeSpeed <= 10)||(crashed == true))
        {
            temasSesi.Stop();
        }

        if (bikeSpeed > 30 && crashed == false)
        {
            if (rüzgarSesi.isPlaying == false)
            {
                rüzgarSesi.Play();
            }
            if (rüzgarSesi2.isPlaying == false)
            {
                rüzgarSesi2.Play();
            }
            rüzgarSesi.pitch = bikeSpeed / 60;
            // Lerp eases each volume toward a speed-based target at a frame-time rate. At 60 km/h
            // the targets are 4.4 and 0.5, and the pitch is 1.0.
            rüzgarSesi.volume = Mathf.Lerp(rüzgarSesi.volume, 1.1f  * bikeSpeed / 15, Time.deltaTime * 2);
            rüzgarSesi2.volume = Mathf.Lerp(rüzgarSesi2.volume, 1*bikeSpeed / 120, Time.deltaTime * 2);
        }

        else
        {
            // Below 30 km/h both sounds fade toward 0, faster than they rose (rate 5 against 2).
            rüzgarSesi.volume = Mathf.Lerp(rüzgarSesi.volume, 0, Time.deltaTime * 5);
            rüzgarSesi2.volume = Mathf.Lerp(rüzgarSesi2.volume, 0, Time.deltaTime * 5);
        }

        if (crashed == true)
        {
            // A hard zero overrides the fades above, so a crash cuts the wind at once.
            rüzgarSesi.volume = 0;
            rüzgarSesi2.volume = 0;
            zincirSesi.Stop();
        }

        if (test.localScale.y == 1 && !crashed)
        {
            
            // The int overload excludes the upper bound, so rand is 1, 2 or 3, and carpmaSesi
            // needs at least four entries.
            int rand = Random.Range(1, 4);        
            OlüRagDoll = GameObject.Find("mixamorig:Hips");
            
            gameSenario.GetComponent<keyboardControls>().enabled = false;
            anaKamera.gameObject.SetActive(false);
            
            kazaAdamSes.PlayDelayed(1f);
            carpmaSesi[rand].Play();
            // This is latched after this frame's contact and wind checks, so those sounds stop
            // from the next frame. The chain check below already sees it.
            crashed = true;
        }

        if (bike.GetComponent<TelviniaTest>().frenActive)
        {
            zincirSesi.Stop();
        }

        if (bikeSpeed >= 4 && !zincirSesi.isPlaying && !crashed && !bike.GetComponent<TelviniaTest>().frenActive)
        {
            zincirSesi.Play();
        }

        if (zincirSesi.isPlaying)
        {
            // Pitch rises from 0.8 with speed and reaches 1.0 at 26 km/h.
            zincirSesi.pitch = 0.8f + bikeSpeed / 130;
        }
        
    }

}
