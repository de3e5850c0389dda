/*
 * Drives one enemy creature that chases a Target, bites it when close and dies after five bullet
 * hits. Update measures distances and calls Attack every frame, while Invoke timers run the
 * charge: a Walk_To_Player method starts a run and a Running method repeats the forward steps. The
 * first hit on a creature raises the shared PlayerPrefs "mover" flag, which sends every creature
 * still alive into a charge. Bites drain gui_script.HEALTH and set kill1, so OnGUI covers the
 * screen with tex. Most of this pauses while gui_script.stopescene is true.
 */
using UnityEngine;

[System.Serializable]
public class carnotaurus : MonoBehaviour	{

		public int count;
		public Transform Target;
		public int Distanc;
		public Texture tex;
		public bool kill1;
		public int DistBull;
		public GameObject bullet;
		public bool dead;
		public int i;
		public bool Active;
		public GameObject actioncam;
		public float delay = 0;
		public float adelay = 0;
		 

void Start () {

	DistBull = 100;
	dead = false;
	
	if(gui_script.stopescene == false)
	{
	// devalue resets DistBull to 100 every 0.02 s, so a close bullet reading expires unless Update
	// measures it again.
	InvokeRepeating("devalue",0,0.02f);
	
	
	}

}





void stopMover()
{
PlayerPrefs.SetInt("mover",0);
}

void Update ()
{



// mover is stored in PlayerPrefs, so every instance reads it; stopMover clears it 0.01 s later.
if(PlayerPrefs.GetInt("mover") == 1)
{
// A creature killed by its fifth hit only clears the flag. The charge under way is cancelled
// first, so a later flag does not add a second run.
if(count < 5)
{
dead = true;
CancelInvoke("Walk_To_Player");
CancelInvoke("Running");
CancelInvoke("Walk_To_Player2");
CancelInvoke("Running2");
GetComponent<Animation>().Play("swing1", PlayMode.StopAll);
Invoke("Walk_To_Player", 1);
}

Invoke("stopMover", 0.01f);

}



if(dead)
{
transform.LookAt(Target);

// While dead is true, the creature faces Target and heads at 15 units per second for a point 22
// units beyond Target on z.
transform.position = Vector3.MoveTowards(transform.position,new Vector3(Target.position.x, Target.position.y, Target.position.z+22),Time.deltaTime*15);
}




// A dead creature no longer bites or dodges.
if(gui_script.stopescene == false && count < 5)
{

Distanc = (int)Vector3.Distance(Target.position,transform.position);

Attack();

if(bullet)
{
DistBull = (int)Vector3.Distance(bullet.transform.position,transform.position);
}

// Active lets this dodge fire only once per creature: within 10 units of the bullet it drops the
// current run and starts a new one two seconds later.
if(DistBull < 10 && !dead && !Active)
{
Active = true;
CancelInvoke("Running");
CancelInvoke("Walk_To_Player");
Invoke("Walk_To_Player2",2);

print("dead");
dead = true;
}
}


}

void OnCollisionEnter (Collision collision)
{
	if(gui_script.stopescene == false)
	{
	if (collision.other.tag == "Bullet")
		{
		 count++;
		 if(count == 1)
		 {
		 PlayerPrefs.SetInt("mover",1);
		 }
		 else if(count == 4)
		 {

  			// The action camera shows on the fourth hit only when the score is 5 × level − 1. For
  			// example, level 3 needs a score of 14.
  			if(Application.loadedLevel==1)
			{
			  if(gui_script.currentscore==4)
			  {
			  actioncam.SetActive(true);
			  }
			}	
			else if(Application.loadedLevel==2)
			{
			  if(gui_script.currentscore==9)
			  {
			  actioncam.SetActive(true);
			  }
			}
			else if(Application.loadedLevel==3)
			{
			  if(gui_script.currentscore==14)
			  {
			  actioncam.SetActive(true);
			  }
			}
			else if(Application.loadedLevel==4)
			{
			  if(gui_script.currentscore==19)
			  {
			  actioncam.SetActive(true);
			  }		  
			}
			else if(Application.loadedLevel==5)
			{
			  if(gui_script.currentscore==24)
			  {
			  actioncam.SetActive(true);
			  }	
			}
			else if(Application.loadedLevel==6)
			{
			  if(gui_script.currentscore==29)
			  {
			  actioncam.SetActive(true);
			  }					  
			}
		 
		 
		 }
		 else if(count == 5)
		 {
		 // Clearing dead stops the charge movement in Update before the death animation plays and
		 // the object is removed 5 s later.
		 dead = false;
		 gui_script.currentscore++;
		 CancelInvoke("Attack");
		 CancelInvoke("Running");
		 CancelInvoke("Walk_To_Player");
		 CancelInvoke("Walk_To_Player2");
		 CancelInvoke("Running2");
		 
		 	     GetComponent<Animation>().Play("die", PlayMode.StopAll);
		 
		 			Destroy(gameObject,5);
		 }
		 // Every bullet hit schedules hiding the action camera 5 s later.
		 Invoke("hideActioncam",5);
		}
	}
}

void hideActioncam()
{
 actioncam.SetActive(false);

} 

void Walk_To_Player() 
{
if(gui_script.stopescene == false)
{
transform.LookAt(Target);
// Gives each charge a random sideways offset, truncated to a whole number between -10 and 10.
i = (int)Random.Range(-10f,10f);

Vector3 pos = transform.position;
pos.x = transform.position.x+i;
transform.position = pos;

GetComponent<Animation>().Play("run", PlayMode.StopAll);

// Running repeats every 0.03 s until a bite, a dodge, a new mover flag or death cancels it.
InvokeRepeating("Running",0,0.03f);
}
}

void Walk_To_Player2() 
{
if(gui_script.stopescene == false)
{
transform.LookAt(Target);
i = (int)Random.Range(-10f,10f);

Vector3 pos = transform.position;
pos.x = transform.position.x+i;
transform.position = pos;

GetComponent<Animation>().Play("run", PlayMode.StopAll);

InvokeRepeating("Running2",0,0.03f);
}
}

void Running() {
if(gui_script.stopescene == false)
{
// The step scales by the last frame's deltaTime, not by the 0.03 s repeat interval.
transform.Translate (Vector3.forward * Time.deltaTime * 5);


}
}
void Running2() {
if(gui_script.stopescene == false)
{
transform.Translate (Vector3.forward * Time.deltaTime * 5);


}
}

void Attack()
{

if(gui_script.stopescene == false)
{
bullet = GameObject.FindGameObjectWithTag("Bullet");

if(Distanc < 30)
{

// Invoke with zero delay runs later, so when the creature is also within 25 units, the
// CancelInvoke below stops it from replacing the bite animation.
Invoke("animat",0);

	if(Distanc < 25)
	{
	
	GetComponent<Animation>().Play("bite", PlayMode.StopAll);
	
	Dam();
	
    audioplay();
	
	CancelInvoke("animat");
	CancelInvoke("Running");
	CancelInvoke("Running2");
	
	// Once set, kill1 stays true in this class, so OnGUI keeps drawing tex.
	kill1 = true;
	
	
	}



}


}

}

void animat()
{
if(gui_script.stopescene == false)
{
GetComponent<Animation>().Play("run", PlayMode.StopAll);
}
}

void OnGUI()
{

if(gui_script.stopescene == false)
{
if(kill1)
{

	GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);

}

}



}


void devalue()
{
if(gui_script.stopescene == false)
{

DistBull = 100;

}

}

void Dam()
{
if(gui_script.stopescene == false)
{

if(delay == 0){delay = Time.time;}
 if(!(delay + 0.2f <= Time.time)){return;}

gui_script.HEALTH -=  5;

delay = Time.time;
}
}



void audioplay()
{
if(gui_script.stopescene == false)
{

if(live_manue.IsSound == true)
{                
// Same throttle with one second: the Target's sound restarts at most once a second while biting,
// and stops at once when gui_script.kill is set.
if (adelay == 0){adelay = Time.time;}
   if(!(adelay + 1 <= Time.time)){return;}

        Target.GetComponent<AudioSource>().Play();
         
           print("nva");
       
	adelay = Time.time;	

    if(gui_script.kill)
	{
    Target.GetComponent<AudioSource>().Stop();
	
	} 

 }
 }
}
}
