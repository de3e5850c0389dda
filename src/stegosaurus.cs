/*
 * Runs one enemy creature that charges a target, swings at it up close and dies on its fifth
 * bullet hit. Update handles the "mover" flag shared by all creatures through PlayerPrefs, slides
 * the creature toward a point past the target while dead is set, and while hits stay under five
 * measures distances, calls Attack and starts a delayed second charge when a "Bullet" object comes
 * near. Movement runs through named Invoke and InvokeRepeating calls that are cancelled by name.
 * Most steps are skipped while gui_script.stopescene is true.
 */
using UnityEngine;

[System.Serializable]
public class stegosaurus : MonoBehaviour {
	public int count;
	public Transform Target; public int Distanc; public Texture tex; public bool kill1; public int DistBull; public GameObject bullet
	;public bool dead; public int i; public bool Active; public GameObject actioncam;
	public float delay; public float adelay;
	
	void Start () {
		// At 100 the dodge test, which needs a value below 10, cannot pass until a bullet is
		// measured.
		DistBull=100;
		// devalue resets DistBull every 0.02 s so an old bullet reading does not linger; a
		// creature started in a stopped scene never gets this reset.
		if(!gui_script.stopescene)InvokeRepeating("devalue",0,.02f);
	}
	
	void stopMover () {
		PlayerPrefs.SetInt("mover",0);
	}
	
	void Update () {
		// "mover" is shared by every creature; stopMover clears it 0.01 s after this block runs.
		if(PlayerPrefs.GetInt("mover")==1){
			// A creature killed by its fifth hit only clears the flag. The charge under way is
			// cancelled first, so a later flag does not add a second run.
			if(count<5){
				dead=true;
				CancelInvoke("Walk_To_Player");
				CancelInvoke("Running");
				CancelInvoke("Walk_To_Player2");
				CancelInvoke("Running2");
				GetComponent<Animation>().Play("swing1", PlayMode.StopAll);
				// The swing clip plays, then a new charge begins 1 s later.
				Invoke("Walk_To_Player",1);
			}
			Invoke("stopMover",.01f);
		}
		if(dead){
				transform.LookAt(Target);
				// The creature turns to face the target but moves toward a point 22 units beyond
				// it on z; at 15 units per second, 30 units take 2 s.
				transform.position=Vector3.MoveTowards(transform.position,new Vector3(Target.position.x,Target.position.y,Target.position.z+22),Time.deltaTime*15);
				print("dead..............");
			}
		// A dead creature no longer bites or dodges.
		if(!gui_script.stopescene && count<5){
		// The cast drops the fraction, so 25.7 counts as 25 and misses the swing range.
		Distanc=(int)(Vector3.Distance(Target.position, transform.position));
		Attack();
		if(bullet)DistBull=(int)(Vector3.Distance(bullet.transform.position, transform.position));
		// Active is set here and never cleared in this class, so this dodge happens at most once.
		if(DistBull<10 && !dead && !Active){
			Active=true;
			CancelInvoke("Running");
			CancelInvoke("Walk_To_Player");
			Invoke("Walk_To_Player2",2);
			print("dead");
			dead=true;
		}
	}
	}
	void OnCollisionEnter(Collision collision) {
		if(!gui_script.stopescene && collision.other.tag == "Bullet"){
			// First hit raises the shared flag, fourth may show the action camera, fifth kills;
			// later hits match none of these.
			count++;
			if(count==1)
				PlayerPrefs.SetInt("mover",1);
				else if(count==4){
					
					// Level n checks for score 5n−1, so level 2 needs 9; other levels never show
					// the camera.
					if(Application.loadedLevel==1){
						if(gui_script.currentscore==4)
						actioncam.SetActive(true);
					}
					else if(Application.loadedLevel==2){
						if(gui_script.currentscore==9)
						actioncam.SetActive(true);
					}
					else if(Application.loadedLevel==3){
						if(gui_script.currentscore==14)
						actioncam.SetActive(true);
					}
					else if(Application.loadedLevel==4){
						if(gui_script.currentscore==19)
						actioncam.SetActive(true);
					}
					else if(Application.loadedLevel==5){
						if(gui_script.currentscore==24)
						actioncam.SetActive(true);
					}
					else if(Application.loadedLevel==6){
						if(gui_script.currentscore==29)
						actioncam.SetActive(true);
					}
				}
			else if(count==5){
				// With dead cleared the dying creature stops sliding, and because count is no
				// longer under 5 the flag block cannot set it again.
				dead=false;
				gui_script.currentscore+=1;
				CancelInvoke("Attack");
				CancelInvoke("Running");
				CancelInvoke("Walk_To_Player");
				CancelInvoke("Walk_To_Player2");
				CancelInvoke("Running2");
				GetComponent<Animation>().Play("die", PlayMode.StopAll);
				// The body is removed after 3 s.
				Destroy(gameObject, 3);
			}
			// Hiding is scheduled 5 s after every hit, shown camera or not.
			Invoke("hideActioncam",5);
		}
	}
	void  hideActioncam () {
		actioncam.SetActive(false);
	}
	
	void Walk_To_Player () {
		if(!gui_script.stopescene){
		transform.LookAt(Target);
		// Truncation maps anything from -1 to 1 onto 0, so no shift comes up about twice as often
		// as any other value.
		i = (int)Random.Range(-10f, 10f);
		Vector3 pos = transform.position;
		pos.x = transform.position.x +i;
		transform.position=pos;
		GetComponent<Animation>().Play("run", PlayMode.StopAll);
		InvokeRepeating("Running",0,.03f);
	}
	}
	
	void Walk_To_Player2 () {
		if(!gui_script.stopescene){
		transform.LookAt(Target);
		i = (int)Random.Range(-10f, 10f);
		Vector3 pos = transform.position;
		pos.x = transform.position.x +i;
		transform.position=pos;
		GetComponent<Animation>().Play("run", PlayMode.StopAll);
		InvokeRepeating("Running2",0,.03f);
	}
	}
	
	void Running () {
		if(!gui_script.stopescene)
		transform.Translate(Vector3.forward*Time.deltaTime*5);
	}
	
	void Running2 () {
		if(!gui_script.stopescene)
		transform.Translate(Vector3.forward*Time.deltaTime*5);
	}
	
	void Attack () {
		if(!gui_script.stopescene){
		bullet=GameObject.FindGameObjectWithTag("Bullet");
		// From 25 to 30 units only the run clip is queued; under 25, e.g. at 12, the swing
		// replaces it and halts all running.
		if(Distanc<30){
		Invoke("animat",0);
		if(Distanc<25){
			GetComponent<Animation>().Play("swing", PlayMode.StopAll);
			Dam();
			audioplay();
			CancelInvoke("animat");
			CancelInvoke("Running");
			CancelInvoke("Running2");
			// Once set, kill1 stays set in this class, so tex covers the screen from the first
			// swing on.
			kill1=true;
			}
		}
		}
	}
	
	void  animat () {
		if(!gui_script.stopescene)
		GetComponent<Animation>().Play("run", PlayMode.StopAll);
	}
	
	void  OnGUI () {
		if(!gui_script.stopescene && kill1)
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
	}
	
	void  devalue () {
		if(!gui_script.stopescene)
		DistBull=100;
	}
	
	void  Dam () {
		if(!gui_script.stopescene){
			// The first call only stamps the time; after that health drops by 5 at most once per
			// 0.2 s, about five times a second.
			if (delay == 0)
            delay = Time.time;
        if (delay + .2f > Time.time)
            return;
			gui_script.HEALTH -=5;
 			delay = Time.time;
 		}
	}
	
	void audioplay () {
		if(!gui_script.stopescene){
			if(live_manue.IsSound==true){
				// Throttled like Dam but with a 1 s gap; when gui_script.kill is set the target's
				// sound stops as soon as it starts.
				if (adelay == 0)
				            adelay = Time.time;
				        if (adelay + 1 > Time.time)
				            return;
				   Target.GetComponent<AudioSource>().Play();
				   print("nva");
			 	adelay = Time.time;
			 	if(gui_script.kill)
			 		Target.GetComponent<AudioSource>().Stop();
			}
		}
	}
}
